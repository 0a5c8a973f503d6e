/*
 * Edits the dialogue text and how it is drawn: margins, font, colour and outline mode, all read
 * from and written back to AppSettings. Load copies the settings into the controls and into the
 * font and color fields. The font and colour pickers change only those fields, and OK checks the
 * margins before writing everything back at once. Closing any other way sets
 * AppSettings.iCancelSerifu to 1 instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 台詞の編集：値は AppSettings でやり取りする
    /// </summary>
    public class SerifuEditForm : Form
    {
        /// <summary>
        /// Working copies of the font and colour; they reach AppSettings only when OK succeeds.
        /// </summary>
        Font font;
        Color color;

        private TextBox txtSerifu;
        private Label label1;
        private TextBox txtMarginX;
        private TextBox txtMarginY;
        private Label lblFont;
        private Button cmdFont;
        private Label lblColor;
        private Button cmdColor;
        private Label label2;
        private RadioButton radFuchi0;
        private RadioButton radFuchi1;
        private RadioButton radFuchi2;
        private Button cmdOK;
        private Button cmdCancel;

        public SerifuEditForm()
        {
            InitializeComponent();
        }

        private void SerifuEditForm_Load(object sender, EventArgs e)
        {
            txtSerifu.Text = AppSettings.strSerifu;
            font = AppSettings.font;
            color = AppSettings.color;
            txtMarginX.Text = AppSettings.SerifuMarginX.ToString();
            txtMarginY.Text = AppSettings.SerifuMarginY.ToString();
            // Exactly one button is checked for modes 0, 1 and 2; any other value leaves all three
            // unchecked.
            radFuchi0.Checked = AppSettings.iFuchiMode == 0;
            radFuchi1.Checked = AppSettings.iFuchiMode == 1;
            radFuchi2.Checked = AppSettings.iFuchiMode == 2;
            lblFont.Text = font.Name + " " + font.Size.ToString();
            lblColor.BackColor = color;
        }

        private void cmdFont_Click(object sender, EventArgs e)
        {
            // The picker starts from the working font, and cancelling it keeps the old one.
            FontDialog dlg = new FontDialog();
            dlg.Font = font;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                font = dlg.Font;
                lblFont.Text = font.Name + " " + font.Size.ToString();
            }
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = color;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                color = dlg.Color;
                lblColor.BackColor = color;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            int spx, spy;
            // Both margins must parse as whole numbers, while zero and negatives are accepted. The
            // error message reuses label1's caption.
            if (!int.TryParse(txtMarginX.Text, out spx) || !int.TryParse(txtMarginY.Text, out spy))
            {
                MessageBox.Show(label1.Text + "には整数を入力してください", "EasyComicTool");
                return;
            }

            AppSettings.strSerifu = txtSerifu.Text;
            AppSettings.font = font;
            AppSettings.color = color;
            AppSettings.SerifuMarginX = spx;
            AppSettings.SerifuMarginY = spy;
            // The mode becomes 1 or 2 for those buttons and 0 otherwise, including when no button
            // is checked.
            AppSettings.iFuchiMode = radFuchi1.Checked ? 1 : (radFuchi2.Checked ? 2 : 0);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // キャンセルやウィンドウを閉じた時は変更しない
        private void SerifuEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK sets DialogResult before Close, so this branch runs for the Cancel button, Esc
            // (through CancelButton) and the close box. This form only ever sets iCancelSerifu to
            // 1 and never clears it.
            if (this.DialogResult != DialogResult.OK)
            {
                AppSettings.iCancelSerifu = 1;
            }
        }

        private void InitializeComponent()
        {
            this.txtSerifu = new TextBox();
            this.label1 = new Label();
            this.txtMarginX = new TextBox();
            this.txtMarginY = new TextBox();
            this.lblFont = new Label();
            this.cmdFont = new Button();
            this.lblColor = new Label();
            this.cmdColor = new Button();
            this.label2 = new Label();
            this.radFuchi0 = new RadioButton();
            this.radFuchi1 = new RadioButton();
            this.radFuchi2 = new RadioButton();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // txtSerifu
            // 
            this.txtSerifu.Location = new Point(12, 12);
            this.txtSerifu.Multiline = true;
            this.txtSerifu.Name = "txtSerifu";
            this.txtSerifu.ScrollBars = ScrollBars.Vertical;
            this.txtSerifu.Size = new Size(348, 120);
            this.txtSerifu.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 148);
            this.label1.Name = "label1";
            this.label1.Size = new Size(125, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "文字の余白（左右・上下）";
            // 
            // txtMarginX
            // 
            this.txtMarginX.Location = new Point(172, 144);
            this.txtMarginX.Name = "txtMarginX";
            this.txtMarginX.Size = new Size(56, 19);
            this.txtMarginX.TabIndex = 2;
            // 
            // txtMarginY
            // 
            this.txtMarginY.Location = new Point(236, 144);
            this.txtMarginY.Name = "txtMarginY";
            this.txtMarginY.Size = new Size(56, 19);
            this.txtMarginY.TabIndex = 3;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new Point(12, 180);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new Size(100, 12);
            this.lblFont.TabIndex = 4;
            // 
            // cmdFont
            // 
            this.cmdFont.Location = new Point(236, 174);
            this.cmdFont.Name = "cmdFont";
            this.cmdFont.Size = new Size(124, 23);
            this.cmdFont.TabIndex = 5;
            this.cmdFont.Text = "フォントの変更...";
            this.cmdFont.Click += new EventHandler(this.cmdFont_Click);
            // 
            // lblColor
            // 
            this.lblColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblColor.Location = new Point(12, 208);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(56, 19);
            this.lblColor.TabIndex = 6;
            // 
            // cmdColor
            // 
            this.cmdColor.Location = new Point(236, 206);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new Size(124, 23);
            this.cmdColor.TabIndex = 7;
            this.cmdColor.Text = "文字色の変更...";
            this.cmdColor.Click += new EventHandler(this.cmdColor_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 244);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "縁取り";
            // 
            // radFuchi0
            // 
            this.radFuchi0.AutoSize = true;
            this.radFuchi0.Location = new Point(72, 242);
            this.radFuchi0.Name = "radFuchi0";
            this.radFuchi0.Size = new Size(44, 16);
            this.radFuchi0.TabIndex = 9;
            this.radFuchi0.Text = "なし";
            // 
            // radFuchi1
            // 
            this.radFuchi1.AutoSize = true;
            this.radFuchi1.Location = new Point(132, 242);
            this.radFuchi1.Name = "radFuchi1";
            this.radFuchi1.Size = new Size(32, 16);
            this.radFuchi1.TabIndex = 10;
            this.radFuchi1.Text = "白";
            // 
            // radFuchi2
            // 
            this.radFuchi2.AutoSize = true;
            this.radFuchi2.Location = new Point(180, 242);
            this.radFuchi2.Name = "radFuchi2";
            this.radFuchi2.Size = new Size(32, 16);
            this.radFuchi2.TabIndex = 11;
            this.radFuchi2.Text = "黒";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(204, 272);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(285, 272);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "キャンセル";
            // 
            // SerifuEditForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(372, 307);
            this.Controls.Add(this.txtSerifu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMarginX);
            this.Controls.Add(this.txtMarginY);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.cmdFont);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cmdColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radFuchi0);
            this.Controls.Add(this.radFuchi1);
            this.Controls.Add(this.radFuchi2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerifuEditForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "台詞の編集";
            this.FormClosing += new FormClosingEventHandler(this.SerifuEditForm_FormClosing);
            this.Load += new EventHandler(this.SerifuEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
