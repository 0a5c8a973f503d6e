/*
 * Captures a chosen screen rectangle to numbered image files at a fixed interval while the 録画開始
 * toggle is on. Load fills the text boxes from AppSettings. Checking 録画開始 calls startFunc, which
 * validates the boxes into AppSettings, picks a folder and timer interval by
 * AppSettings.iCaptureMode, resets the frame counter and starts the timer. Each timer_Tick saves
 * one PNG or JPEG frame. Unchecking it calls stopFunc, and closing the form writes its position
 * back and restores the main window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace EasyComicTool
{
    public class CaptureForm : Form
    {
        /// <summary>
        /// Output folder with a trailing separator, so timer_Tick can append a file name directly;
        /// set by startFunc.
        /// </summary>
        string dir = "";
        /// <summary>
        /// Frame counter that names each file; set to 0 by each start and advanced after every tick
        /// that doesn't throw.
        /// </summary>
        int icnt;

        private System.ComponentModel.IContainer components;
        private Button cmdSetsize;
        private Label label1;
        private TextBox txtcx;
        private Label label2;
        private TextBox txtcy;
        private TextBox txtcheight;
        private Label label3;
        private TextBox txtcwidth;
        private Label label4;
        private Label label5;
        private TextBox txtctime;
        private Label label6;
        private GroupBox groupBox1;
        private Button cmdFolder;
        private RadioButton radStart;
        private RadioButton radStop;
        private System.Windows.Forms.Timer timer;
        private Button cmdTimeDefault;
        private Button cmdTimeDefault2;
        private GroupBox groupBox2;
        private Label label7;
        private TextBox txtctime2;
        private Label label8;

        public CaptureForm()
        {
            InitializeComponent();
           
        }

        private void CaptureForm_Load(object sender, EventArgs e)
        {
 
            PosFunc();
            // radStart starts unchecked, so this assignment raises no CheckedChanged and recording
            // does not begin on load.
            this.radStart.Checked = false; //スタートボタン
            this.radStop.Checked = true;   //ストップボタン
            
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {

            AppSettings.PointerX = this.Location.X;
            AppSettings.PointerY = this.Location.Y;

            // int.Parse throws on empty or non-numeric text, so on bad input nothing after the
            // failing line is stored and the form stays open.
            AppSettings.BoxX = int.Parse(txtcx.Text);
            AppSettings.BoxY = int.Parse(txtcy.Text);
            AppSettings.BoxWidth = int.Parse(txtcwidth.Text);
            AppSettings.BoxHeight = int.Parse(txtcheight.Text);
            AppSettings.ctime = int.Parse(txtctime.Text);
            AppSettings.ctime2 = int.Parse(txtctime2.Text);

            this.Close();
            AppSettings.mainForm.WindowState = FormWindowState.Normal;

        }

        // キャンセル
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        // キャンセルファンクション
        private void cancelFunc()
        {
            AppSettings.PointerX = this.Location.X;
            AppSettings.PointerY = this.Location.Y;

            AppSettings.mainForm.WindowState = FormWindowState.Normal;

        }

        private void cmdSetsize_Click(object sender, EventArgs e)
        {
            SizeForm f = new SizeForm();

            f.ShowDialog();

            // Shows whatever rectangle AppSettings holds once the modal SizeForm dialog has
            // closed.
            txtcx.Text = AppSettings.BoxX.ToString();
            txtcy.Text = AppSettings.BoxY.ToString();
            txtcwidth.Text = AppSettings.BoxWidth.ToString();
            txtcheight.Text = AppSettings.BoxHeight.ToString();

           
        }

        /// <summary>
        /// radStart and radStop share the form as container, so they are exclusive. Choosing 録画終了
        /// unchecks radStart and reaches stopFunc through this handler, which is why
        /// radStop_CheckedChanged is empty.
        /// </summary>
        private void radStart_CheckedChanged(object sender, EventArgs e)
        {
            if (radStart.Checked == true)
            {
                startFunc();
            }
            else
            {
                
                stopFunc();
            }
        }

        private void radStop_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmdFolder_Click(object sender, EventArgs e)
        {
            // Mode 0 opens the parent of the dated comic folders, any other mode the temp folder;
            // Process.Start on a folder path opens it in the shell.
            if (AppSettings.iCaptureMode == 0)
            {
                Process.Start(AppSettings.curdir + "\\キャプチャー画像");
            }
            else
            {
                Process.Start(AppSettings.curdir + "\\temp");
            }

        }

        // CaptureForm Closing
        private void CaptureForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Runs for every close path, so the window position is saved and the main window
            // restored whichever way the form closes.
            cancelFunc();

        }

        // start Function
        private void startFunc()
        {
            // int.Parse throws on empty or non-numeric text, and a size or a Timer.Interval below
            // 1 would throw later. Either way a message says so and 録画終了 is pressed again.
            try
            {
                AppSettings.BoxX = int.Parse(txtcx.Text);
                AppSettings.BoxY = int.Parse(txtcy.Text);
                AppSettings.BoxWidth = int.Parse(txtcwidth.Text);
                AppSettings.BoxHeight = int.Parse(txtcheight.Text);
                AppSettings.ctime = int.Parse(txtctime.Text);
                AppSettings.ctime2 = int.Parse(txtctime2.Text);
                if (AppSettings.BoxWidth < 1 || AppSettings.BoxHeight < 1 || AppSettings.ctime < 1 || AppSettings.ctime2 < 1)
                {
                    throw new FormatException();
                }
            }
            catch
            {
                MessageBox.Show("キャプチャの座標には整数を、サイズと間隔には1以上の整数を入力してください", "EasyComicTool");
                radStop.Checked = true;
                return;
            }

            // 画像ファイルを格納する場所の設定
            DateTime dt = DateTime.Now;
            int iYear = dt.Year;
            int iMonth = dt.Month;
            int iDay = dt.Day;
            int iHour = dt.Hour;
            int iMinute = dt.Minute;
            int iSecond = dt.Second;
            // Only the year's last digits are used, and every other part is zero-padded to two
            // digits, giving a name in the yyMMdd_HHmmss pattern.
            int ti_Year =iYear -2000;
           

            string s_Year = ti_Year.ToString();
            string s_Month = iMonth.ToString("00");
            string s_Day = iDay.ToString("00");
            string s_Hour = iHour.ToString("00");
            string s_Minute = iMinute.ToString("00");
            string s_Second = iSecond.ToString("00");

            // 保存先フォルダのパスを取得
            if (AppSettings.iCaptureMode == 0)
            {
                // Directory.CreateDirectory also creates a missing キャプチャー画像 parent and does not
                // fail if the folder already exists.
                this.dir = Path.Combine(AppSettings.curdir, "キャプチャー画像", s_Year + s_Month + s_Day + "_"
                           + s_Hour + s_Minute + s_Second) + Path.DirectorySeparatorChar;
                // コミック
                this.timer.Interval = AppSettings.ctime;

                //ディレクトリの作成
                try
                { Directory.CreateDirectory(dir); }
                catch
                {
                    MessageBox.Show("フォルダを作成できませんでした" + "\r\n\r\n" + dir, "EasyComicTool");
                    radStop.Checked = true;
                    return;
                }
            }
            else
            {
                // 動画用
                this.dir = Path.Combine(AppSettings.curdir, "temp") + Path.DirectorySeparatorChar;
                // No folder is created in this mode; Save in timer_Tick needs curdir\temp to exist
                // already.
                this.timer.Interval = AppSettings.ctime2;

            }
            // Reset before enabling the timer so the first frame of each run is 000000.
            this.icnt = 0;
            timer.Enabled = true;

        }
        // stop Function
        private void stopFunc()
        {
            // Only stops further ticks; dir and icnt keep their values until the next start.
            timer.Enabled = false;

        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // Size and origin come from AppSettings as stored by startFunc. For example, origin
            // 100,200 with size 640x480 copies screen pixels x 100–739 and y 200–679 into the
            // bitmap's top-left.
            Bitmap picture = new Bitmap(AppSettings.BoxWidth, AppSettings.BoxHeight); //キャプチャ範囲の画像を作成
            Graphics g = Graphics.FromImage(picture);
            try
            {
                g.CopyFromScreen(new Point(AppSettings.BoxX, AppSettings.BoxY), new Point(0, 0), picture.Size);

                string fname = "";
                // Mode 0 writes PNG and mode 1 JPEG. Any other value writes nothing, yet icnt
                // still advances.
                switch (AppSettings.iImageMode)
                {
                    case 0:
                        // icnt 42 gives "000042.png". Past 999999 the "000000" format simply
                        // prints more digits.
                        fname = dir + icnt.ToString("000000") + ".png";
                        picture.Save(fname, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case 1:
                        fname = dir + icnt.ToString("000000") + ".jpg";
                        picture.Save(fname, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;

                }
            }
            finally
            {
                // Releases the GDI objects even when CopyFromScreen or Save throws. The exception
                // still propagates, and icnt is then not incremented.
                g.Dispose();
                picture.Dispose();
            }
            icnt = icnt + 1;
        }
        // Posファンクション
        private void PosFunc()
        {
            // Restores the last saved window position and every field from AppSettings, the
            // reverse of what cmdOK_Click stores.
            this.Location = new Point(AppSettings.PointerX, AppSettings.PointerY);
            txtcx.Text = AppSettings.BoxX.ToString();
            txtcy.Text = AppSettings.BoxY.ToString();
            txtcwidth.Text = AppSettings.BoxWidth.ToString();
            txtcheight.Text = AppSettings.BoxHeight.ToString();
            txtctime.Text = AppSettings.ctime.ToString();
            txtctime2.Text = AppSettings.ctime2.ToString();
        }

        private void cmdTimeDefault_Click(object sender, EventArgs e)
        {
            // 500 ms is also the timer's designer interval.
            this.txtctime.Text = "500";
        }

        /// <summary>
        /// Sets the video interval back to its default.
        /// </summary>
        private void cmdTimeDefault2_Click(object sender, EventArgs e)
        {
            this.txtctime2.Text = "100";
        }

        /// <summary>
        /// components owns the timer, since it was constructed with this.components, so disposing
        /// the form also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. radStop starts checked, and the timer's 500 ms interval is replaced by
        /// startFunc before each run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureForm));
            this.cmdSetsize = new Button();
            this.label1 = new Label();
            this.txtcx = new TextBox();
            this.label2 = new Label();
            this.txtcy = new TextBox();
            this.txtcheight = new TextBox();
            this.label3 = new Label();
            this.txtcwidth = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtctime = new TextBox();
            this.label6 = new Label();
            this.groupBox1 = new GroupBox();
            this.cmdTimeDefault = new Button();
            this.cmdFolder = new Button();
            this.radStart = new RadioButton();
            this.radStop = new RadioButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmdTimeDefault2 = new Button();
            this.groupBox2 = new GroupBox();
            this.label7 = new Label();
            this.txtctime2 = new TextBox();
            this.label8 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSetsize
            // 
            this.cmdSetsize.Location = new Point(12, 28);
            this.cmdSetsize.Name = "cmdSetsize";
            this.cmdSetsize.Size = new Size(248, 23);
            this.cmdSetsize.TabIndex = 4;
            this.cmdSetsize.Text = "キャプチャ範囲の選択";
            this.cmdSetsize.UseVisualStyleBackColor = true;
            this.cmdSetsize.Click += new EventHandler(this.cmdSetsize_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 72);
            this.label1.Name = "label1";
            this.label1.Size = new Size(97, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "キャプチャ開始座標";
            // 
            // txtcx
            // 
            this.txtcx.Location = new Point(140, 68);
            this.txtcx.Name = "txtcx";
            this.txtcx.Size = new Size(44, 19);
            this.txtcx.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(188, 76);
            this.label2.Name = "label2";
            this.label2.Size = new Size(7, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = ",";
            // 
            // txtcy
            // 
            this.txtcy.Location = new Point(200, 68);
            this.txtcy.Name = "txtcy";
            this.txtcy.Size = new Size(44, 19);
            this.txtcy.TabIndex = 2;
            // 
            // txtcheight
            // 
            this.txtcheight.Location = new Point(200, 96);
            this.txtcheight.Name = "txtcheight";
            this.txtcheight.Size = new Size(44, 19);
            this.txtcheight.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(188, 104);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "x";
            // 
            // txtcwidth
            // 
            this.txtcwidth.Location = new Point(140, 96);
            this.txtcwidth.Name = "txtcwidth";
            this.txtcwidth.Size = new Size(44, 19);
            this.txtcwidth.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(16, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(112, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "キャプチャ画像のサイズ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(192, 36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "ミリ秒";
            // 
            // txtctime
            // 
            this.txtctime.Location = new Point(144, 28);
            this.txtctime.Name = "txtctime";
            this.txtctime.Size = new Size(44, 19);
            this.txtctime.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 32);
            this.label6.Name = "label6";
            this.label6.Size = new Size(119, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "コミック用 キャプチャ間隔";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdSetsize);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtcx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtcheight);
            this.groupBox1.Controls.Add(this.txtcy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtcwidth);
            this.groupBox1.Location = new Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(324, 132);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "画像キャプチャ設定";
            // 
            // cmdTimeDefault
            // 
            this.cmdTimeDefault.Location = new Point(232, 24);
            this.cmdTimeDefault.Name = "cmdTimeDefault";
            this.cmdTimeDefault.Size = new Size(72, 24);
            this.cmdTimeDefault.TabIndex = 16;
            this.cmdTimeDefault.Text = "デフォルト値";
            this.cmdTimeDefault.UseVisualStyleBackColor = true;
            this.cmdTimeDefault.Click += new EventHandler(this.cmdTimeDefault_Click);
            // 
            // cmdFolder
            // 
            this.cmdFolder.Location = new Point(192, 264);
            this.cmdFolder.Name = "cmdFolder";
            this.cmdFolder.Size = new Size(140, 24);
            this.cmdFolder.TabIndex = 8;
            this.cmdFolder.Text = "キャプチャー画像フォルダ";
            this.cmdFolder.UseVisualStyleBackColor = true;
            this.cmdFolder.Click += new EventHandler(this.cmdFolder_Click);
            // 
            // radStart
            // 
            this.radStart.Appearance = Appearance.Button;
            this.radStart.Location = new Point(16, 264);
            this.radStart.Name = "radStart";
            this.radStart.Size = new Size(80, 24);
            this.radStart.TabIndex = 6;
            this.radStart.Text = "録画開始";
            this.radStart.TextAlign = ContentAlignment.MiddleCenter;
            this.radStart.UseVisualStyleBackColor = true;
            this.radStart.CheckedChanged += new EventHandler(this.radStart_CheckedChanged);
            // 
            // radStop
            // 
            this.radStop.Appearance = Appearance.Button;
            this.radStop.Checked = true;
            this.radStop.Location = new Point(104, 264);
            this.radStop.Name = "radStop";
            this.radStop.Size = new Size(80, 24);
            this.radStop.TabIndex = 7;
            this.radStop.TabStop = true;
            this.radStop.Text = "録画終了";
            this.radStop.TextAlign = ContentAlignment.MiddleCenter;
            this.radStop.UseVisualStyleBackColor = true;
            this.radStop.CheckedChanged += new EventHandler(this.radStop_CheckedChanged);
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // cmdTimeDefault2
            // 
            this.cmdTimeDefault2.Location = new Point(232, 56);
            this.cmdTimeDefault2.Name = "cmdTimeDefault2";
            this.cmdTimeDefault2.Size = new Size(72, 24);
            this.cmdTimeDefault2.TabIndex = 17;
            this.cmdTimeDefault2.Text = "デフォルト値";
            this.cmdTimeDefault2.UseVisualStyleBackColor = true;
            this.cmdTimeDefault2.Click += new EventHandler(this.cmdTimeDefault2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtctime2);
            this.groupBox2.Controls.Add(this.cmdTimeDefault2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cmdTimeDefault);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtctime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new Point(16, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(316, 100);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "画像キャプチャ間隔";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 60);
            this.label7.Name = "label7";
            this.label7.Size = new Size(113, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "動画用 キャプチャ間隔";
            // 
            // txtctime2
            // 
            this.txtctime2.Location = new Point(144, 56);
            this.txtctime2.Name = "txtctime2";
            this.txtctime2.Size = new Size(44, 19);
            this.txtctime2.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(192, 64);
            this.label8.Name = "label8";
            this.label8.Size = new Size(31, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "ミリ秒";
            // 
            // CaptureForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(346, 306);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.radStop);
            this.Controls.Add(this.radStart);
            this.Controls.Add(this.cmdFolder);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CaptureForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "画面キャプチャ";
            this.FormClosing += new FormClosingEventHandler(this.CaptureForm_FormClosing);
            this.Load += new EventHandler(this.CaptureForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
     
    }
}
