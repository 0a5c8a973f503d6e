/*
 * Shows a fixed-size dialog with the program name and a version label. The label is filled from
 * the running assembly's version when the dialog is built.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class AboutForm : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button cmdOK;

        public AboutForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, which creates lblVersion.
            lblVersion.Text = "バージョン " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(200, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "簡易コミック作成ツール EasyComicTool";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(16, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(100, 12);
            this.lblVersion.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(176, 68);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 103);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
