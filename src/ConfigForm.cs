/*
 * Edits the shared values in AppSettings. Load copies each stored value into the controls. OK
 * validates the eight size and margin boxes, writes everything back and asks the main form to
 * save. Cancel leaves AppSettings untouched. The font is kept in fields between the font dialog
 * and OK because no text box holds it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 基本設定
    /// </summary>
    public class ConfigForm : Form
    {
        /// <summary>
        /// This is a working copy of the font. It reaches AppSettings only when OK succeeds.
        /// </summary>
        string fontname;
        float fontsize;

        private Label label1;
        private TextBox txtKomaWidth;
        private TextBox txtKomaHeight;
        private Label label2;
        private TextBox txtfwidth;
        private TextBox txtfheight;
        private Label label3;
        private TextBox txtswidth;
        private TextBox txtsheight;
        private Label label4;
        private TextBox txtMarginX;
        private TextBox txtMarginY;
        private Label label5;
        private TextBox txtPaint;
        private Button cmdPaint;
        private Label label6;
        private RadioButton radPng;
        private RadioButton radJpg;
        private Label label7;
        private Label lblFont;
        private Button cmdFont;
        private CheckBox chkWaku;
        private Button cmdOK;
        private Button cmdCancel;

        public ConfigForm()
        {
            InitializeComponent();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            txtKomaWidth.Text = AppSettings.KomaWidth.ToString();
            txtKomaHeight.Text = AppSettings.KomaHeight.ToString();
            txtfwidth.Text = AppSettings.fwidth.ToString();
            txtfheight.Text = AppSettings.fheight.ToString();
            txtswidth.Text = AppSettings.swidth.ToString();
            txtsheight.Text = AppSettings.sheight.ToString();
            txtMarginX.Text = AppSettings.MarginX.ToString();
            txtMarginY.Text = AppSettings.MarginY.ToString();
            txtPaint.Text = AppSettings.strPaint;
            // Any stored mode other than 1 selects PNG, so exactly one radio button ends up
            // checked.
            radPng.Checked = AppSettings.iImageMode != 1;
            radJpg.Checked = AppSettings.iImageMode == 1;
            fontname = AppSettings.fontname;
            fontsize = AppSettings.fontsize;
            lblFont.Text = fontname + " " + fontsize.ToString();
            chkWaku.Checked = AppSettings.wakuMode == 1;
        }

        // 1以上の整数でなければメッセージを出す
        private bool readNumber(TextBox txt, Label label, out int value)
        {
            if (int.TryParse(txt.Text, out value) && value > 0)
            {
                return true;
            }
            MessageBox.Show(label.Text + "には1以上の整数を入力してください", "EasyComicTool");
            txt.Focus();
            return false;
        }

        private void cmdPaint_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "すべてのファイル|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtPaint.Text = dlg.FileName;
            }
        }

        private void cmdFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            // The dialog opens on the working font rather than the saved one.
            dlg.Font = new Font(fontname, fontsize);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // loadString は int.Parse で読むので整数にする
                fontname = dlg.Font.Name;
                // Math.Round rounds halves to even, so a chosen 10.5 pt becomes 10 and 11.5 pt
                // becomes 12.
                fontsize = (int)Math.Round(dlg.Font.Size);
                lblFont.Text = fontname + " " + fontsize.ToString();
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            int kw, kh, fw, fh, sw, sh, spx, spy;
            // The || chain stops at the first bad box in on-screen order, so only one message
            // appears. Each width/height pair shares its row label. Nothing is written unless all
            // eight boxes pass.
            if (!readNumber(txtKomaWidth, label1, out kw) || !readNumber(txtKomaHeight, label1, out kh)
                || !readNumber(txtfwidth, label2, out fw) || !readNumber(txtfheight, label2, out fh)
                || !readNumber(txtswidth, label3, out sw) || !readNumber(txtsheight, label3, out sh)
                || !readNumber(txtMarginX, label4, out spx) || !readNumber(txtMarginY, label4, out spy))
            {
                return;
            }

            AppSettings.KomaWidth = kw;
            AppSettings.KomaHeight = kh;
            AppSettings.fwidth = fw;
            AppSettings.fheight = fh;
            AppSettings.swidth = sw;
            AppSettings.sheight = sh;
            AppSettings.MarginX = spx;
            AppSettings.MarginY = spy;
            AppSettings.strPaint = txtPaint.Text;
            AppSettings.iImageMode = radJpg.Checked ? 1 : 0;
            AppSettings.fontname = fontname;
            AppSettings.fontsize = fontsize;
            AppSettings.wakuMode = chkWaku.Checked ? 1 : 0;
            // AppSettings is updated before saveString so the new values are what get saved. OK is
            // returned only after that.
            AppSettings.mainForm.saveString();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtKomaWidth = new TextBox();
            this.txtKomaHeight = new TextBox();
            this.label2 = new Label();
            this.txtfwidth = new TextBox();
            this.txtfheight = new TextBox();
            this.label3 = new Label();
            this.txtswidth = new TextBox();
            this.txtsheight = new TextBox();
            this.label4 = new Label();
            this.txtMarginX = new TextBox();
            this.txtMarginY = new TextBox();
            this.label5 = new Label();
            this.txtPaint = new TextBox();
            this.cmdPaint = new Button();
            this.label6 = new Label();
            this.radPng = new RadioButton();
            this.radJpg = new RadioButton();
            this.label7 = new Label();
            this.lblFont = new Label();
            this.cmdFont = new Button();
            this.chkWaku = new CheckBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(125, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "コマのサイズ（幅・高さ）";
            // 
            // txtKomaWidth
            // 
            this.txtKomaWidth.Location = new Point(172, 12);
            this.txtKomaWidth.Name = "txtKomaWidth";
            this.txtKomaWidth.Size = new Size(56, 19);
            this.txtKomaWidth.TabIndex = 1;
            // 
            // txtKomaHeight
            // 
            this.txtKomaHeight.Location = new Point(236, 12);
            this.txtKomaHeight.Name = "txtKomaHeight";
            this.txtKomaHeight.Size = new Size(56, 19);
            this.txtKomaHeight.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(149, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "フキダシのサイズ（幅・高さ）";
            // 
            // txtfwidth
            // 
            this.txtfwidth.Location = new Point(172, 40);
            this.txtfwidth.Name = "txtfwidth";
            this.txtfwidth.Size = new Size(56, 19);
            this.txtfwidth.TabIndex = 4;
            // 
            // txtfheight
            // 
            this.txtfheight.Location = new Point(236, 40);
            this.txtfheight.Name = "txtfheight";
            this.txtfheight.Size = new Size(56, 19);
            this.txtfheight.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(125, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "台詞のサイズ（幅・高さ）";
            // 
            // txtswidth
            // 
            this.txtswidth.Location = new Point(172, 68);
            this.txtswidth.Name = "txtswidth";
            this.txtswidth.Size = new Size(56, 19);
            this.txtswidth.TabIndex = 7;
            // 
            // txtsheight
            // 
            this.txtsheight.Location = new Point(236, 68);
            this.txtsheight.Name = "txtsheight";
            this.txtsheight.Size = new Size(56, 19);
            this.txtsheight.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(125, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "台詞の余白（左右・上下）";
            // 
            // txtMarginX
            // 
            this.txtMarginX.Location = new Point(172, 96);
            this.txtMarginX.Name = "txtMarginX";
            this.txtMarginX.Size = new Size(56, 19);
            this.txtMarginX.TabIndex = 10;
            // 
            // txtMarginY
            // 
            this.txtMarginY.Location = new Point(236, 96);
            this.txtMarginY.Name = "txtMarginY";
            this.txtMarginY.Size = new Size(56, 19);
            this.txtMarginY.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 128);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "ペイントソフト";
            // 
            // txtPaint
            // 
            this.txtPaint.Location = new Point(100, 124);
            this.txtPaint.Name = "txtPaint";
            this.txtPaint.Size = new Size(192, 19);
            this.txtPaint.TabIndex = 13;
            // 
            // cmdPaint
            // 
            this.cmdPaint.Location = new Point(300, 122);
            this.cmdPaint.Name = "cmdPaint";
            this.cmdPaint.Size = new Size(60, 23);
            this.cmdPaint.TabIndex = 14;
            this.cmdPaint.Text = "参照...";
            this.cmdPaint.Click += new EventHandler(this.cmdPaint_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 156);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "画像の保存形式";
            // 
            // radPng
            // 
            this.radPng.AutoSize = true;
            this.radPng.Location = new Point(100, 154);
            this.radPng.Name = "radPng";
            this.radPng.Size = new Size(44, 16);
            this.radPng.TabIndex = 16;
            this.radPng.Text = "PNG";
            // 
            // radJpg
            // 
            this.radJpg.AutoSize = true;
            this.radJpg.Location = new Point(172, 154);
            this.radJpg.Name = "radJpg";
            this.radJpg.Size = new Size(50, 16);
            this.radJpg.TabIndex = 17;
            this.radJpg.Text = "JPEG";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 184);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "文字のフォント";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new Point(100, 184);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new Size(100, 12);
            this.lblFont.TabIndex = 19;
            // 
            // cmdFont
            // 
            this.cmdFont.Location = new Point(300, 178);
            this.cmdFont.Name = "cmdFont";
            this.cmdFont.Size = new Size(60, 23);
            this.cmdFont.TabIndex = 20;
            this.cmdFont.Text = "変更...";
            this.cmdFont.Click += new EventHandler(this.cmdFont_Click);
            // 
            // chkWaku
            // 
            this.chkWaku.AutoSize = true;
            this.chkWaku.Location = new Point(14, 212);
            this.chkWaku.Name = "chkWaku";
            this.chkWaku.Size = new Size(220, 16);
            this.chkWaku.TabIndex = 21;
            this.chkWaku.Text = "選択中の部品にフォーカス枠を表示する";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(204, 244);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(285, 244);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "キャンセル";
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(372, 279);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtKomaWidth);
            this.Controls.Add(this.txtKomaHeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtfwidth);
            this.Controls.Add(this.txtfheight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtswidth);
            this.Controls.Add(this.txtsheight);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMarginX);
            this.Controls.Add(this.txtMarginY);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPaint);
            this.Controls.Add(this.cmdPaint);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.radPng);
            this.Controls.Add(this.radJpg);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.cmdFont);
            this.Controls.Add(this.chkWaku);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "基本設定";
            this.Load += new EventHandler(this.ConfigForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
