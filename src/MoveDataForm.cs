/*
 * Backs up the temp folder under AppSettings.curdir. It copies the folder with
 * MainForm.CopyDirectory into a new backup subfolder named from the current time, then shows that
 * name and closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 作業フォルダ（temp）の全てのファイルを backup\yyMMdd_HHmmss にコピーする
    /// </summary>
    public class MoveDataForm : Form
    {
        private Label label1;
        private Button cmdBackup;
        private Button cmdCancel;

        public MoveDataForm()
        {
            InitializeComponent();
        }

        private void cmdBackup_Click(object sender, EventArgs e)
        {
            // The yyMMdd_HHmmss pattern changes every second and sorts by time, so separate
            // backups get separate folders unless they start within the same second.
            string name = DateTime.Now.ToString("yyMMdd_HHmmss");
            MainForm.CopyDirectory(Path.Combine(AppSettings.curdir, "temp"), Path.Combine(AppSettings.curdir, "backup", name));

            MessageBox.Show("バックアップしました" + "\r\n\r\n" + "backup フォルダ：" + name, "EasyComicTool");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmdBackup = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(281, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作業フォルダの全てのファイルをバックアップします";
            // 
            // cmdBackup
            // 
            this.cmdBackup.Location = new Point(140, 48);
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new Size(90, 23);
            this.cmdBackup.TabIndex = 1;
            this.cmdBackup.Text = "バックアップ";
            this.cmdBackup.Click += new EventHandler(this.cmdBackup_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(236, 48);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "キャンセル";
            // 
            // MoveDataForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(324, 83);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdBackup);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveDataForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "作業フォルダのバックアップ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
