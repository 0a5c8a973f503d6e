/*
 * Splits a user-chosen GIF into one PNG per frame in the temp folder under AppSettings.curdir. The
 * browse button only fills the path box. The split button checks that the file exists, clears the
 * folder, walks the frames of the image's first frame dimension and saves each one. It then
 * reports the count and closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// GIFアニメの各フレームを作業フォルダ（temp）に 000000.png から書き出す
    /// </summary>
    public class ApartForm : Form
    {
        private Label label1;
        private TextBox txtFile;
        private Button cmdFile;
        private Button cmdApart;
        private Button cmdCancel;

        public ApartForm()
        {
            InitializeComponent();
        }

        private void cmdFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "GIFファイル|*.gif";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
        }

        private void cmdApart_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("GIFファイルを選択してください", "EasyComicTool");
                return;
            }

            string tempdir = Path.Combine(AppSettings.curdir, "temp");
            MainForm.DeleteDirectory(tempdir);

            int count;
            using (Image gif = Image.FromFile(txtFile.Text))
            {
                // アニメーションのフレームは Time、ループ指定の無いGIFでは Page として読まれることがある
                FrameDimension frames = new FrameDimension(gif.FrameDimensionsList[0]);
                count = gif.GetFrameCount(frames);
                for (int i = 0; i < count; i++)
                {
                    gif.SelectActiveFrame(frames, i);
                    // Making a new Bitmap captures the frame just selected, so file i holds frame
                    // i rather than the first frame again.
                    using (Bitmap img = new Bitmap(gif))
                    {
                        // Frame 12 is saved as 000012.png. ConvertForm and CopyForm read and write
                        // names in this six-digit pattern.
                        img.Save(Path.Combine(tempdir, i.ToString("000000") + ".png"), ImageFormat.Png);
                    }
                }
            }

            MessageBox.Show(count.ToString() + "枚の画像ファイルに分解しました", "EasyComicTool");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFile = new TextBox();
            this.cmdFile = new Button();
            this.cmdApart = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "GIFファイル";
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(12, 36);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(284, 19);
            this.txtFile.TabIndex = 1;
            // 
            // cmdFile
            // 
            this.cmdFile.Location = new Point(302, 34);
            this.cmdFile.Name = "cmdFile";
            this.cmdFile.Size = new Size(60, 23);
            this.cmdFile.TabIndex = 2;
            this.cmdFile.Text = "参照...";
            this.cmdFile.Click += new EventHandler(this.cmdFile_Click);
            // 
            // cmdApart
            // 
            this.cmdApart.Location = new Point(206, 72);
            this.cmdApart.Name = "cmdApart";
            this.cmdApart.Size = new Size(75, 23);
            this.cmdApart.TabIndex = 3;
            this.cmdApart.Text = "分解";
            this.cmdApart.Click += new EventHandler(this.cmdApart_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(287, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "キャンセル";
            // 
            // ApartForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(374, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.cmdFile);
            this.Controls.Add(this.cmdApart);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApartForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GIFアニメの分解";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
