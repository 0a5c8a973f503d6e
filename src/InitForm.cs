/*
 * Copies every folder beside the program (AppSettings.curdir0) into AppSettings.curdir, which the
 * dialog shows. The dialog closes with DialogResult.OK once the copy is done, while Cancel returns
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 素材ファイルと作業フォルダを作業場所（curdir）にコピーする
    /// </summary>
    public class InitForm : Form
    {
        private Label label1;
        private Label lblDir;
        private Button cmdOK;
        private Button cmdCancel;

        public InitForm()
        {
            InitializeComponent();
            lblDir.Text = AppSettings.curdir;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // プログラムの横にある全てのフォルダをコピーする
            foreach (string dir in Directory.GetDirectories(AppSettings.curdir0))
            {
                // Each folder keeps its own name under the target. Files lying directly in curdir0
                // are not copied.
                MainForm.CopyDirectory(dir, Path.Combine(AppSettings.curdir, Path.GetFileName(dir)));
            }

            MessageBox.Show("コピーが終了しました", "EasyComicTool");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblDir = new Label();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(305, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "素材ファイルと作業フォルダを次のフォルダにコピーします";
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new Point(12, 40);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new Size(100, 12);
            this.lblDir.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(244, 72);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(325, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "キャンセル";
            // 
            // InitForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(412, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "素材ファイルのコピー";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
