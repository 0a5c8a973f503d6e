/*
 * Scales every PNG in the temp folder under AppSettings.curdir to one width and height. On load,
 * the boxes are filled with the size of the first file in name order. cmdResize_Click checks the
 * numbers, draws each file onto a new bitmap of that size and overwrites the file in place as PNG.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 作業フォルダ（temp）の全ての画像ファイルを指定したサイズにする
    /// </summary>
    public class ResizeForm : Form
    {
        /// <summary>
        /// The initializer reads AppSettings.curdir once, when the form is constructed.
        /// </summary>
        string tempdir = Path.Combine(AppSettings.curdir, "temp");

        private Label label1;
        private TextBox txtWidth;
        private Label label2;
        private TextBox txtHeight;
        private Button cmdResize;
        private Button cmdCancel;

        public ResizeForm()
        {
            InitializeComponent();
        }

        private void ResizeForm_Load(object sender, EventArgs e)
        {
            // 最初のフレームのサイズを表示する
            string[] files = Directory.GetFiles(tempdir, "*.png");
            Array.Sort(files);
            // When there are no PNG files, the boxes stay empty and the user types a size.
            if (files.Length > 0)
            {
                using (Image image0 = Image.FromFile(files[0]))
                {
                    txtWidth.Text = image0.Width.ToString();
                    txtHeight.Text = image0.Height.ToString();
                }
            }
        }

        private void cmdResize_Click(object sender, EventArgs e)
        {
            int w, h;
            if (!int.TryParse(txtWidth.Text, out w) || !int.TryParse(txtHeight.Text, out h) || w <= 0 || h <= 0)
            {
                MessageBox.Show("幅と高さには1以上の整数を入力してください", "EasyComicTool");
                return;
            }

            string[] files = Directory.GetFiles(tempdir, "*.png");
            if (files.Length == 0)
            {
                MessageBox.Show("作業フォルダに画像ファイルがありません", "EasyComicTool");
                return;
            }

            foreach (string f in files)
            {
                // The image is stretched to fill w by h, so the aspect ratio is not kept: 800x600
                // drawn into 400x400 is halved in width but reduced only by a third in height.
                Bitmap img = new Bitmap(w, h);
                using (Image image0 = Image.FromFile(f))
                using (Graphics g = Graphics.FromImage(img))
                {
                    g.DrawImage(image0, 0, 0, w, h);
                }
                // The save comes after the using block has disposed the source image, because
                // Image.FromFile keeps the file locked until then.
                img.Save(f, ImageFormat.Png);
                img.Dispose();
            }

            MessageBox.Show(files.Length.ToString() + "個の画像ファイルをリサイズしました", "EasyComicTool");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtWidth = new TextBox();
            this.label2 = new Label();
            this.txtHeight = new TextBox();
            this.cmdResize = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "幅";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new Point(48, 16);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new Size(56, 19);
            this.txtWidth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(120, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "高さ";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new Point(156, 16);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new Size(56, 19);
            this.txtHeight.TabIndex = 3;
            // 
            // cmdResize
            // 
            this.cmdResize.Location = new Point(76, 52);
            this.cmdResize.Name = "cmdResize";
            this.cmdResize.Size = new Size(75, 23);
            this.cmdResize.TabIndex = 4;
            this.cmdResize.Text = "リサイズ";
            this.cmdResize.Click += new EventHandler(this.cmdResize_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(157, 52);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "キャンセル";
            // 
            // ResizeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(244, 87);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.cmdResize);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResizeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "作業フォルダの画像ファイルのリサイズ";
            this.Load += new EventHandler(this.ResizeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
