/*
 * Duplicates the selected panel's image into the temp folder a chosen number of times, numbering
 * the copies after the highest existing frame. It needs AppSettings.pParent set with an existing
 * file and a count of 1 or more. It then copies and reports.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 選択したコマの画像ファイルを、作業フォルダ（temp）の最後のフレームの次の番号から指定した数だけコピーする
    /// </summary>
    public class CopyForm : Form
    {
        private Label label1;
        private TextBox txtCount;
        private Button cmdCopy;
        private Button cmdCancel;

        public CopyForm()
        {
            InitializeComponent();
        }

        private void cmdCopy_Click(object sender, EventArgs e)
        {
            if (AppSettings.pParent == null || !File.Exists(AppSettings.pParent.fname))
            {
                MessageBox.Show("コマを作成して、選択してください", "EasyComicTool");
                return;
            }
            int count;
            if (!int.TryParse(txtCount.Text, out count) || count <= 0)
            {
                MessageBox.Show("コピーする数には1以上の整数を入力してください", "EasyComicTool");
                return;
            }

            // 一番大きいフレーム番号の次から
            string tempdir = Path.Combine(AppSettings.curdir, "temp");
            // The scan leaves next at one past the largest numeric PNG name. Non-numeric names are
            // skipped and an empty folder gives 0. With 000000 to 000007 present, next is 8, and
            // three copies become 000008 to 000010.
            int next = 0;
            foreach (string f in Directory.GetFiles(tempdir, "*.png"))
            {
                int n;
                if (int.TryParse(Path.GetFileNameWithoutExtension(f), out n) && n >= next)
                {
                    next = n + 1;
                }
            }

            for (int i = 0; i < count; i++)
            {
                File.Copy(AppSettings.pParent.fname, Path.Combine(tempdir, (next + i).ToString("000000") + ".png"), true);
            }

            MessageBox.Show(count.ToString() + "個の画像ファイルをコピーしました", "EasyComicTool");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtCount = new TextBox();
            this.cmdCopy = new Button();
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
            this.label1.Text = "コピーする数";
            // 
            // txtCount
            // 
            this.txtCount.Location = new Point(100, 12);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(56, 19);
            this.txtCount.TabIndex = 1;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Location = new Point(104, 48);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new Size(75, 23);
            this.cmdCopy.TabIndex = 2;
            this.cmdCopy.Text = "コピー";
            this.cmdCopy.Click += new EventHandler(this.cmdCopy_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(185, 48);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "キャンセル";
            // 
            // CopyForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(272, 83);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.cmdCopy);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "現在のコマの画像ファイルのコピー";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
