/*
 * Collects a start and end frame number for a batch conversion, prefilled from the last accepted
 * range. Valid input is stored in AppSettings as both text and numbers, atimer is set to 1 and the
 * dialog closes. No conversion happens here.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 一括変換するフレーム範囲を指定する。変換は MainForm の timer が行う。
    /// </summary>
    public class ConvertForm : Form
    {
        private Label label1;
        private TextBox txtStart;
        private Label label2;
        private TextBox txtEnd;
        private Button cmdConvert;
        private Button cmdCancel;

        public ConvertForm()
        {
            InitializeComponent();
            if (AppSettings.astart != null)
            {
                txtStart.Text = AppSettings.astart;
            }
            if (AppSettings.aend != null)
            {
                txtEnd.Text = AppSettings.aend;
            }
        }

        private void cmdConvert_Click(object sender, EventArgs e)
        {
            int istart, iend;
            // Both values must parse as integers of 0 or more, so "-1" and "abc" are rejected
            // before the order check.
            if (!int.TryParse(txtStart.Text, out istart) || !int.TryParse(txtEnd.Text, out iend) || istart < 0 || iend < 0)
            {
                MessageBox.Show("フレーム番号には0以上の整数を入力してください", "EasyComicTool");
                return;
            }
            if (istart > iend)
            {
                MessageBox.Show("開始フレームは終了フレーム以下にしてください", "EasyComicTool");
                return;
            }
            // Only the end frame's file is looked for. An end of 25 needs temp/000025.png.
            if (!File.Exists(Path.Combine(AppSettings.curdir, "temp", iend.ToString("000000") + ".png")))
            {
                MessageBox.Show("作業フォルダに終了フレームの画像ファイルがありません", "EasyComicTool");
                return;
            }

            // 文字列と数値は別々に持っているので両方を設定する
            AppSettings.astart = txtStart.Text;
            AppSettings.aend = txtEnd.Text;
            AppSettings.iastart = istart;
            AppSettings.iaend = iend;
            // atimer is set last, once the range fields already hold the new values.
            AppSettings.atimer = 1;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtStart = new TextBox();
            this.label2 = new Label();
            this.txtEnd = new TextBox();
            this.cmdConvert = new Button();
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
            this.label1.Text = "開始フレーム";
            // 
            // txtStart
            // 
            this.txtStart.Location = new Point(100, 12);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new Size(56, 19);
            this.txtStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "終了フレーム";
            // 
            // txtEnd
            // 
            this.txtEnd.Location = new Point(100, 40);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new Size(56, 19);
            this.txtEnd.TabIndex = 3;
            // 
            // cmdConvert
            // 
            this.cmdConvert.Location = new Point(104, 76);
            this.cmdConvert.Name = "cmdConvert";
            this.cmdConvert.Size = new Size(75, 23);
            this.cmdConvert.TabIndex = 4;
            this.cmdConvert.Text = "変換開始";
            this.cmdConvert.Click += new EventHandler(this.cmdConvert_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(185, 76);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "キャンセル";
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(272, 111);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.cmdConvert);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "フレーム範囲の一括変換";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
