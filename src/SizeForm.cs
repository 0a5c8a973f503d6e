/*
 * A half-transparent window whose client area marks the capture range held in AppSettings: loading
 * puts the client area on the stored range, and the OK button writes the client area's screen
 * position and size back and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// キャプチャ範囲の選択：半透明のウィンドウのクライアント領域が範囲になる
    /// </summary>
    public class SizeForm : Form
    {
        private Button cmdOK;

        public SizeForm()
        {
            InitializeComponent();
        }

        private void SizeForm_Load(object sender, EventArgs e)
        {
            // クライアント領域の左上を現在の範囲に合わせる
            this.ClientSize = new Size(AppSettings.BoxWidth, AppSettings.BoxHeight);
            Point p = this.PointToScreen(new Point(0, 0));
            // Location is the outer corner, so it is shifted by the gap between the target and the
            // current client origin.
            this.Location = new Point(this.Location.X + AppSettings.BoxX - p.X, this.Location.Y + AppSettings.BoxY - p.Y);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Point p = this.PointToScreen(new Point(0, 0));
            AppSettings.BoxX = p.X;
            AppSettings.BoxY = p.Y;
            AppSettings.BoxWidth = this.ClientSize.Width;
            AppSettings.BoxHeight = this.ClientSize.Height;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(4, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(60, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "決定";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // SizeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.cmdOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SizeForm";
            this.Opacity = 0.5D;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "キャプチャ範囲の選択";
            this.Load += new EventHandler(this.SizeForm_Load);
            this.ResumeLayout(false);

        }
    }
}
