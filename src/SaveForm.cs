/*
 * Asks for the name to save a comic image under. On OK, a non-empty name is stored in
 * AppSettings.strSaveName and the dialog returns DialogResult.OK. Cancel leaves strSaveName
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// コミック画像のファイル名を入力するダイアログ
    /// </summary>
    public class SaveForm : Form
    {
        private Label label1;
        private TextBox txtName;
        private Button cmdOK;
        private Button cmdCancel;

        public SaveForm()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (txtName.Text == "")
            {
                MessageBox.Show("ファイル名を入力してください", "EasyComicTool");
                return;
            }

            AppSettings.strSaveName = txtName.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "保存するファイル名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(12, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(252, 19);
            this.txtName.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(108, 68);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(189, 68);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "キャンセル";
            // 
            // SaveForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(276, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "コミック画像の保存";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
