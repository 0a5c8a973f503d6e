/*
 * Deletes the temp work folder's contents while the dialog loads, before it appears. The dialog
 * then only reports the deletion, and OK closes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 作業フォルダ（temp）の画像ファイルを削除する。確認は呼び出し側で済んでいる。
    /// </summary>
    public class FileDeleteForm : Form
    {
        private Label label1;
        private Button cmdOK;

        public FileDeleteForm()
        {
            InitializeComponent();
        }

        private void FileDeleteForm_Load(object sender, EventArgs e)
        {
            MainForm.DeleteDirectory(Path.Combine(AppSettings.curdir, "temp"));
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(233, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作業フォルダの画像ファイルを削除しました";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(196, 48);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            // 
            // FileDeleteForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 83);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDeleteForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "作業フォルダのクリア";
            this.Load += new EventHandler(this.FileDeleteForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
