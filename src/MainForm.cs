/*
 * Runs the main comic-composition window. On load it picks a data folder, reads the window
 * geometry and the shared AppSettings values from an XML settings file, and on close writes them
 * back through saveString. Menu handlers create panel, balloon and text boxes, and place most of
 * them inside the panel or balloon that AppSettings holds as selected. They stop with a message
 * when the selection check throws. Saving and batch conversion both copy pixels from the screen,
 * so the boxes must be visible and repainted when captured. Batch conversion first backs up the
 * temp folder into undo, then a timer walks frame numbers from AppSettings.iastart to iaend,
 * loading, capturing and overwriting one PNG per tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace EasyComicTool
{
	public partial class MainForm : Form
	{
        /// <summary>
        /// Window position and size, filled by loadString and applied by PosFunc; they stay 0 when
        /// the settings file lacks those elements.
        /// </summary>
        int iX;
        int iY;
        int iWidth;
        int iHeight;
        /// <summary>
        /// Full path of the XML settings file, assigned in MainForm_Load before loadString runs;
        /// saveString writes to it, so it must be set before either method is called.
        /// </summary>
        String fname = "";

        public MainForm()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the data folder is chosen and created if needed, then the settings
        /// path is set, then settings are read, and only then is the geometry applied.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Publishes this form through AppSettings so other forms can reach it. curdir0 keeps
            // the program's own folder, from which the help page is opened, while curdir may be
            // redirected below.
            AppSettings.mainForm = this;
            AppSettings.curdir = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            AppSettings.curdir0 = AppSettings.curdir;

            // An install path containing Program Files moves working data to
            // ComicToolMaker\EasyComicTool under the user's Documents folder; every data folder
            // used later is resolved against curdir.
            if (AppSettings.curdir.IndexOf("Program Files") != -1)
            {
                AppSettings.curdir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ComicToolMaker", "EasyComicTool");
            }

            // When the data folder does not exist yet, InitForm runs modally first, so it finishes
            // before the settings file inside that folder is looked for.
            if (Directory.Exists(AppSettings.curdir) == false)
            {
                InitForm initform = new InitForm();
                initform.ShowDialog();
            }

            fname = Path.Combine(AppSettings.curdir, "data", "EasyComicTool.dat");
            // loadString fills iX through iHeight and the AppSettings values; PosFunc must come
            // after it so the window takes that geometry.
            loadString();
            PosFunc();

            // Builds a folder name from the current date: year minus 2000, then month and day
            // padded to two digits, so a year value of 25 with month 3 and day 7 gives 250307
            // under ネーム画像. This method only names the folder; it does not create it.
            DateTime stdTime = DateTime.Now;
            int year = stdTime.Year;
            int month = stdTime.Month;
            int day = stdTime.Day;
            int y = year - 2000;
            String y2 = y.ToString();
            String mo = month.ToString("00");
            String d = day.ToString("00");

            AppSettings.namedir = Path.Combine(AppSettings.curdir, "ネーム画像", y2 + mo + d);

        }

		private void menuExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Adds a new panel of KomaWidth by KomaHeight directly to the form, in front of existing
		/// controls. It needs no selection, and AllowDrop lets it accept dropped data.
		/// </summary>
		private void menuBox_Click(object sender, EventArgs e)
		{
			ImagePictureBox newBox = new ImagePictureBox();

            newBox.Size = new Size(AppSettings.KomaWidth, AppSettings.KomaHeight);

            newBox.AllowDrop = true;
            this.Controls.Add(newBox);
            newBox.BringToFront();

        }

		/// <summary>
		/// Asks for a save name first, then captures the form's client area below the menu bar from
		/// the screen. With a client size of 795x297 and a 24-pixel menu bar, the bitmap is
		/// 795x273, copied from client point (0,24). A cancelled dialog still goes through the
		/// pause but saves nothing.
		/// </summary>
		private void menuComicSave_Click(object sender, EventArgs e)
		{
			SaveForm saveform = new SaveForm();
            DialogResult result = saveform.ShowDialog();

            // Moves focus off any placed box before the capture. The one-second pause, then the
            // queued paints, let the window redraw after the dialog closes, since CopyFromScreen
            // copies whatever is on screen.
            menuStrip1.Focus();

            System.Threading.Thread.Sleep(1000); Application.DoEvents();

            if (result != DialogResult.Cancel)
            {

                int h = menuStrip1.Height;
                Rectangle clientArea = this.ClientRectangle;

                clientArea.Height -= h;
                Bitmap img = new Bitmap(clientArea.Width, clientArea.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(img);

                Point pf = this.PointToScreen(new Point(0, h));
                Point pt = new Point(0, 0);
                Size cs = ClientSize;
                cs.Height -= h;
                g.CopyFromScreen(pf, pt, cs, CopyPixelOperation.SourceCopy);


                try
                {

                    // iImageMode 0 saves PNG and 1 saves JPEG; any other value saves nothing. A
                    // file with the same name is overwritten. A save that fails says so.
                    switch (AppSettings.iImageMode)
                    {
                        case 0:
                            // The file goes to the コミック画像 folder under curdir, named from
                            // AppSettings.strSaveName plus the extension for the chosen format.
                            String fname = Path.Combine(AppSettings.curdir, "コミック画像", AppSettings.strSaveName + ".png");
                            img.Save(fname, System.Drawing.Imaging.ImageFormat.Png);

                            break;
                        case 1:
                            String fname2 = Path.Combine(AppSettings.curdir, "コミック画像", AppSettings.strSaveName + ".jpg");
                            img.Save(fname2, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                    }
                }
                catch
                {
                    MessageBox.Show("コミック画像を保存できませんでした", "EasyComicTool");
                }
                // The Graphics and bitmap are released after every save attempt, because the catch
                // only shows a message and does not return.
                g.Dispose();
                img.Dispose();

            }

        }

        /// <summary>
        /// Same flow as menuComicSave, but the captured area is the selected panel's client
        /// rectangle, taken from that panel's own screen origin. The check call comes first: if
        /// pParent is null or check throws, no dialog opens at all.
        /// </summary>
        private void menuKomaSave_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }


            SaveForm saveform = new SaveForm();
            DialogResult result = saveform.ShowDialog();

            // Same focus move, pause and repaint as in menuComicSave, so the closed dialog no
            // longer covers the panel when its pixels are copied.
            menuStrip1.Focus();

            System.Threading.Thread.Sleep(1000); Application.DoEvents();

            if (result != DialogResult.Cancel)
            {

                Rectangle clientArea = AppSettings.pParent.ClientRectangle;

                Bitmap img = new Bitmap(clientArea.Width, clientArea.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(img);

                // CopyFromScreen copies whatever is on screen at the panel's position, so a window
                // or box lying over the panel ends up in the saved image.
                Point pf = AppSettings.pParent.PointToScreen(new Point(0, 0));
                Point pt = new Point(0, 0);
                Size cs = clientArea.Size;
                g.CopyFromScreen(pf, pt, cs, CopyPixelOperation.SourceCopy);


                try
                {

                    switch (AppSettings.iImageMode)
                    {
                        case 0:
                            String fname = Path.Combine(AppSettings.curdir, "コミック画像", AppSettings.strSaveName + ".png");
                            img.Save(fname, System.Drawing.Imaging.ImageFormat.Png);

                            break;
                        case 1:
                            String fname2 = Path.Combine(AppSettings.curdir, "コミック画像", AppSettings.strSaveName + ".jpg");
                            img.Save(fname2, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                    }
                }
                catch
                {
                    MessageBox.Show("コミック画像を保存できませんでした", "EasyComicTool");
                }
                g.Dispose();
                img.Dispose();

            }
        }


        /// <summary>
        /// Creates a balloon box of fwidth by fheight inside the selected panel. It is added to the
        /// form first and then reparented; assigning Parent moves it from the form's Controls into
        /// the panel, so afterwards its position is relative to the panel.
        /// </summary>
        private void menuFukidasi_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }


            FukidasiBox newBox = new FukidasiBox();

            newBox.Size = new Size(AppSettings.fwidth, AppSettings.fheight);

            newBox.AllowDrop = true;
            this.Controls.Add(newBox);
            newBox.Parent = AppSettings.pParent;
            newBox.BringToFront();

        }

        /// <summary>
        /// Identical to menuFukidasi except that the box is given a white background.
        /// </summary>
        private void menuAddImage_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }


            FukidasiBox newBox = new FukidasiBox();

            newBox.Size = new Size(AppSettings.fwidth, AppSettings.fheight);

            newBox.AllowDrop = true;
            this.Controls.Add(newBox);
            newBox.BackColor = Color.White;
            newBox.Parent = AppSettings.pParent;
            newBox.BringToFront();

        }

        /// <summary>
        /// Places a swidth by sheight text box with a white background straight onto the selected
        /// panel rather than a balloon. TategakiMode is left at the value SerifuBox starts with.
        /// </summary>
        private void menuUwagaki_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }

            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            serifuBox.BackColor = Color.White;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pParent;
            serifuBox.BringToFront();

        }

        /// <summary>
        /// Differs from menuUwagaki only in the transparent background, which is set after the box
        /// is already inside the panel.
        /// </summary>
        private void menuUwagaki2_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }


            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pParent;
            serifuBox.BringToFront();
            serifuBox.BackColor = Color.Transparent;

        }

        /// <summary>
        /// Like menuUwagaki, plus TategakiMode set to 0.
        /// </summary>
        private void menuYokogakiSiro_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }


            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            serifuBox.BackColor = Color.White;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pParent;
            serifuBox.BringToFront();
            serifuBox.TategakiMode = 0;
        }

        /// <summary>
        /// Like menuUwagaki2, plus TategakiMode set to 0.
        /// </summary>
        private void menuYokogakiToumei_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.check();
            }
            catch
            {
                MessageBox.Show("コマが選択されていません", "EasyComicTool");
                return;
            }

            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pParent;
            serifuBox.BringToFront();
            serifuBox.BackColor = Color.Transparent;
            serifuBox.TategakiMode = 0;
        }

        /// <summary>
        /// Places the text box inside the selected balloon, AppSettings.pFukidasi, instead of a
        /// panel. The balloon check stops the handler the same way the panel check does in the
        /// handlers above.
        /// </summary>
        private void menuSerifu_Click(object sender, EventArgs e)
		{
            try
            {
                AppSettings.pFukidasi.check();
            }
            catch
            {
                MessageBox.Show("フキダシが選択されていません", "EasyComicTool");
                return;
            }


            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pFukidasi;
            serifuBox.BringToFront();

        }


        /// <summary>
        /// Same as menuSerifu, plus TategakiMode set to 0.
        /// </summary>
        private void menuSerifuYokogaki_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pFukidasi.check();
            }
            catch
            {
                MessageBox.Show("フキダシが選択されていません", "EasyComicTool");
                return;
            }


            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.Parent = AppSettings.pFukidasi;
            serifuBox.BringToFront();
            serifuBox.TategakiMode = 0;
        }


        /// <summary>
        /// Needs no selection: the text box stays on the form itself, in front of all other
        /// controls, so it can sit anywhere on the page.
        /// </summary>
        private void menuWakuTategaki_Click(object sender, EventArgs e)
        {


            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.BringToFront();

        }

        /// <summary>
        /// Form-level counterpart of menuWakuTategaki, plus TategakiMode set to 0.
        /// </summary>
        private void menuWakuYokogaki_Click(object sender, EventArgs e)
        {

            SerifuBox serifuBox = new SerifuBox();

            serifuBox.Size = new Size(AppSettings.swidth, AppSettings.sheight);

            serifuBox.AllowDrop = true;
            this.Controls.Add(serifuBox);
            serifuBox.BringToFront();
            serifuBox.TategakiMode = 0;
        }


        /// <summary>
        /// Sets location and size from the fields loadString filled. It is called at load, and also
        /// right after default settings are written.
        /// </summary>
        private void PosFunc()
        {
            this.Location = new Point(iX, iY);
            this.Size = new Size(iWidth, iHeight);
        }

        /// <summary>
        /// The element names here must match the cases in loadString. cwidth carries BoxWidth and
        /// cheight carries BoxHeight. The whole file is rewritten each time.
        /// </summary>
        public void saveString()
        {
            // Writes UTF-8 with indentation and overwrites any existing file. The root element
            // EasyComicTool holds one child per setting, each value stored in its ToString form.
            XmlTextWriter xtw = new XmlTextWriter(fname, System.Text.Encoding.GetEncoding("utf-8"));
            xtw.Formatting = Formatting.Indented;
            xtw.WriteStartElement("EasyComicTool");

            // A minimized window keeps its place in RestoreBounds. Window geometry is written
            // only when both dimensions exceed 100. Otherwise those four elements are left out,
            // and the next start places the window at 0,0 with size 0x0.
            Rectangle bounds = (WindowState == FormWindowState.Minimized) ? RestoreBounds : Bounds;
            if (bounds.Width > 100 && bounds.Height > 100)
            {
                xtw.WriteElementString("X", bounds.X.ToString());
                xtw.WriteElementString("Y", bounds.Y.ToString());
                xtw.WriteElementString("Width", bounds.Width.ToString());
                xtw.WriteElementString("Height", bounds.Height.ToString());

            }
            xtw.WriteElementString("pX", AppSettings.PointerX.ToString());
            xtw.WriteElementString("pY", AppSettings.PointerY.ToString());
            xtw.WriteElementString("cx", AppSettings.BoxX.ToString());
            xtw.WriteElementString("cy", AppSettings.BoxY.ToString());
            xtw.WriteElementString("cwidth", AppSettings.BoxWidth.ToString());
            xtw.WriteElementString("cheight", AppSettings.BoxHeight.ToString());
            xtw.WriteElementString("ctime", AppSettings.ctime.ToString());
            xtw.WriteElementString("ImageMode", AppSettings.iImageMode.ToString());
            xtw.WriteElementString("kwidth", AppSettings.KomaWidth.ToString());
            xtw.WriteElementString("kheight", AppSettings.KomaHeight.ToString());
            xtw.WriteElementString("fwidth", AppSettings.fwidth.ToString());
            xtw.WriteElementString("fheight", AppSettings.fheight.ToString());
            xtw.WriteElementString("swidth", AppSettings.swidth.ToString());
            xtw.WriteElementString("sheight", AppSettings.sheight.ToString());
            xtw.WriteElementString("spx", AppSettings.MarginX.ToString());
            xtw.WriteElementString("spy", AppSettings.MarginY.ToString());
            // Paint and fontname are stored as plain text; WriteElementString escapes XML special
            // characters, and loadString reads them back unchanged with ReadString.
            xtw.WriteElementString("Paint", AppSettings.strPaint);
            xtw.WriteElementString("fontname", AppSettings.fontname);
            xtw.WriteElementString("fontsize", AppSettings.fontsize.ToString());
            xtw.WriteElementString("wakuMode", AppSettings.wakuMode.ToString());
            xtw.WriteElementString("ctime2", AppSettings.ctime2.ToString());

            xtw.WriteEndElement();
            xtw.Close();
        }

        /// <summary>
        /// Reads the settings file element by element and matches each on its local name. A
        /// recognised element's text goes into its field; unknown elements are ignored, and missing
        /// ones leave the field's current value. Numeric values go through int.Parse, so a
        /// non-integer value throws out of this method and out of MainForm_Load.
        /// </summary>
        private void loadString()
        {
            if (File.Exists(fname))
            {
                XmlTextReader xtr = new XmlTextReader(fname);
                // With XmlResolver set to null, the reader does not fetch external resources such
                // as DTDs that the file refers to.
                xtr.XmlResolver = null;
                while (xtr.Read())
                {
                    switch (xtr.LocalName)
                    {

                        case "X":
                            iX = int.Parse(xtr.ReadString());
                            break;
                        case "Y":
                            iY = int.Parse(xtr.ReadString());
                            break;
                        case "Width":
                            iWidth = int.Parse(xtr.ReadString());
                            break;
                        case "Height":
                            iHeight = int.Parse(xtr.ReadString());
                            break;
                        case "pX":
                            AppSettings.PointerX = int.Parse(xtr.ReadString());
                            break;
                        case "pY":
                            AppSettings.PointerY = int.Parse(xtr.ReadString());
                            break;
                        case "cx":
                            AppSettings.BoxX = int.Parse(xtr.ReadString());
                            break;
                        case "cy":
                            AppSettings.BoxY = int.Parse(xtr.ReadString());
                            break;
                        case "cwidth":
                            AppSettings.BoxWidth = int.Parse(xtr.ReadString());
                            break;
                        case "cheight":
                            AppSettings.BoxHeight = int.Parse(xtr.ReadString());
                            break;
                        case "ctime":
                            AppSettings.ctime = int.Parse(xtr.ReadString());
                            break;
                        case "ImageMode":
                            AppSettings.iImageMode = int.Parse(xtr.ReadString());
                            break;
                        case "kwidth":
                            AppSettings.KomaWidth = int.Parse(xtr.ReadString());
                            break;
                        case "kheight":
                            AppSettings.KomaHeight = int.Parse(xtr.ReadString());
                            break;
                        case "fwidth":
                            AppSettings.fwidth = int.Parse(xtr.ReadString());
                            break;

                        case "fheight":
                            AppSettings.fheight = int.Parse(xtr.ReadString());
                            break;

                        case "swidth":
                            AppSettings.swidth = int.Parse(xtr.ReadString());
                            break;
                        case "sheight":
                            AppSettings.sheight = int.Parse(xtr.ReadString());
                            break;

                        case "Paint":
                            AppSettings.strPaint = xtr.ReadString();
                            break;

                        case "fontname":
                            AppSettings.fontname = xtr.ReadString();
                            break;

                        case "fontsize":
                            AppSettings.fontsize = int.Parse(xtr.ReadString());
                            break;

                        case "spx":
                            AppSettings.MarginX = int.Parse(xtr.ReadString());
                            break;
                        case "spy":
                            AppSettings.MarginY = int.Parse(xtr.ReadString());
                            break;
                        case "wakuMode":
                            AppSettings.wakuMode = int.Parse(xtr.ReadString());
                            break;
                        case "ctime2":
                            AppSettings.ctime2 = int.Parse(xtr.ReadString());
                            break;

                    }

                }
                xtr.Close();

            }
            else
            {
                // With no settings file, built-in defaults are used and the geometry is applied.
                // Everything is written out at once so the file exists from the first run;
                // MainForm_Load then applies the geometry a second time.
                iX = 10;
                iY = 10;
                iWidth = 650;
                iHeight = 500;

                AppSettings.PointerX = 20;
                AppSettings.PointerY = 20;
                AppSettings.BoxX = 20;
                AppSettings.BoxY = 20;
                AppSettings.BoxWidth = 300;
                AppSettings.BoxHeight = 200;
                AppSettings.ctime = 500;
                AppSettings.iImageMode = 0;
                AppSettings.KomaWidth = 200;
                AppSettings.KomaHeight = 200;
                AppSettings.fwidth = 80;
                AppSettings.fheight = 150;
                AppSettings.swidth = 50;
                AppSettings.sheight = 100;
                AppSettings.strPaint = @"C:\Windows\System32\mspaint.exe";
                AppSettings.fontname = "ＭＳ ゴシック";
                AppSettings.fontsize = 12;
                AppSettings.MarginX = 10;
                AppSettings.MarginY = 10;
                AppSettings.wakuMode = 1;
                AppSettings.ctime2 = 100;

                PosFunc(); saveString();

            }

        }

        /// <summary>
        /// Saves the current geometry and settings on every close, including exit through menuExit,
        /// since Application.Exit raises FormClosing for open forms.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveString();
        }

        private void menuConfig_Click(object sender, EventArgs e)
        {
            ConfigForm configForm = new ConfigForm();
            configForm.ShowDialog();
        }

        private void menuCapture_Click(object sender, EventArgs e)
        {
            // Capture mode 0 is set before CaptureForm opens; menuAnimeCapture uses 1. Show does
            // not block, so the main window is minimized while CaptureForm stays open.
            AppSettings.iCaptureMode = 0;

            CaptureForm captureForm = new CaptureForm();
            captureForm.Show();

            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Needs confirmation first. It then clears the selected panel's image, ignoring any
        /// failure such as no panel being selected, and runs FileDeleteForm modally. Only after
        /// that form closes does CaptureForm start in mode 1.
        /// </summary>
        private void menuAnimeCapture_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("作業フォルダにある全ての画像ファイルを削除します" + "\r\n\r\n"
                   + "以前のキャプチャ画像を保存したい場合は" + "\r\n" + "「作業フォルダの全てのファイルをバックアップする」を先に実行してください",
                   "EasyComicTool", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                try
                {
                    AppSettings.pParent.clear_image();
                }
                catch
                {

                }



                FileDeleteForm fileDeleteForm = new FileDeleteForm();
                fileDeleteForm.ShowDialog();


                AppSettings.iCaptureMode = 1;

                CaptureForm captureForm = new CaptureForm();
                captureForm.Show();

                this.WindowState = FormWindowState.Minimized;
            }

        }

        private void menuHelpFile_Click(object sender, EventArgs e)
        {
            // The help page comes from curdir0, the program folder, not the possibly redirected
            // data folder; Process.Start hands the path to the shell, which opens it with the
            // default viewer.
            System.Diagnostics.Process.Start(@AppSettings.curdir0 + "\\help\\EasyComicTool.htm");

        }

        private void menuEasyHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\help\\EasyHelp.htm");

        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Each folder item passes a path under curdir to Process.Start, which opens that folder in
        /// the shell's file browser.
        /// </summary>
        private void menuCaptureFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\キャプチャー画像");

        }

        private void menuSozaiFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像");

        }

        private void menuFukidasiFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\フキダシ画像");

        }

        private void menuKoukasenFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\効果線画像");

        }

        private void menuKoukaonFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\効果音画像");

        }

        private void menuBakuhatuFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\爆発画像");

        }

        private void menuKirakiraFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\キラキラ画像");

        }


        private void menuSonotaFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\素材画像\\その他画像");

        }

        private void menuComicFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\コミック画像");

        }

        private void menuNameFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\ネーム画像");

        }

        /// <summary>
        /// A click on empty form area moves focus to the menu bar, away from any placed box.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            menuStrip1.Focus();
        }

        private void menuTempFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\temp");

        }

        private void menuBackupFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\backup");

        }

        private void menuBackup_Click(object sender, EventArgs e)
        {
            MoveDataForm moveDataForm = new MoveDataForm();
            moveDataForm.ShowDialog();

        }

        /// <summary>
        /// Same clearing sequence as menuAnimeCapture, but no capture starts afterwards.
        /// </summary>
        private void menuClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("作業フォルダにある全ての画像ファイルを削除します",
                           "EasyComicTool", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                try
                {
                    AppSettings.pParent.clear_image();
                }
                catch
                {

                }

                FileDeleteForm fileDeleteForm = new FileDeleteForm();
                fileDeleteForm.ShowDialog();

            }

        }

        private void menuResize_Click(object sender, EventArgs e)
        {
            ResizeForm resizeForm = new ResizeForm();
            resizeForm.ShowDialog();

        }

        private void menuApart_Click(object sender, EventArgs e)
        {
            ApartForm apartForm = new ApartForm();
            apartForm.ShowDialog();
        }

        private void menuMake_Click(object sender, EventArgs e)
        {
            GIFMakeForm gifMakeForm = new GIFMakeForm();
            gifMakeForm.ShowDialog();

        }

        private void menuGIFAnimeFolder_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@AppSettings.curdir + "\\gif");

        }

        /// <summary>
        /// Batch conversion requires the selected panel to have iFixMode 1. A null pParent lands in
        /// the catch and is treated like mode 0, which shows the refusal message.
        /// </summary>
        private void menuConvert_Click(object sender, EventArgs e)
        {
            int iFixMode = 0;

            try
            {
                if(AppSettings.pParent.iFixMode == 1)
                {
                    iFixMode = 1;
                }
            }
            catch
            {

            }

            if(iFixMode == 0)
            {
                MessageBox.Show("コマが「GIFアニメ用」になっていません", "EasyComicTool");
                return;

            }

            // atimer is reset before ConvertForm opens, so the conversion starts only when the
            // dialog has set it to 1. Before the timer starts, every PNG in undo is deleted and
            // the whole temp folder, subfolders included, is copied into undo, which keeps the
            // pre-conversion frames.
            AppSettings.atimer = 0;
            ConvertForm convertForm = new ConvertForm();
            convertForm.ShowDialog();

            if (AppSettings.atimer == 1)
            {
                String tempdir = Path.Combine(AppSettings.curdir, "temp"); String undodir = Path.Combine(AppSettings.curdir, "undo");
                DeleteDirectory(undodir);
                CopyDirectory(tempdir, undodir);

                // The timer ticks every 500 ms, as set in the form's initialization, and each tick
                // processes one frame in timer_Tick.
                timer.Enabled = true;

            }

        }


        /// <summary>
        /// Deletes only the *.png files directly in strdir, not those in subfolders; a file that
        /// cannot be deleted is skipped without notice. Directory.GetFiles throws when strdir does
        /// not exist, and that is not caught here.
        /// </summary>
        public static void DeleteDirectory(string strdir)
        {
            String[] files = Directory.GetFiles(strdir, "*.png");

            foreach (string f in files)
            {
                try
                {
                    File.Delete(f);
                }
                catch
                {
                   
                }
                
            }
        }


        /// <summary>
        /// Copies every file of sourceDirName into destDirName, overwriting files of the same name,
        /// and recurses into each subfolder. A newly created destination takes the source folder's
        /// attributes, while an existing one keeps its own. Failures on single files or subfolders
        /// are ignored, so the copy can be partial with nothing shown.
        /// </summary>
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }
            // A trailing separator lets file names be appended directly below; a path that already
            // ends in one is left as it is.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                try
                {
                    File.Copy(file, destDirName + Path.GetFileName(file), true);
                }
                catch
                {

                }
            }
            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                try
                {
                    CopyDirectory(dir, destDirName + Path.GetFileName(dir));
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Processes frame iastart. Its number is formatted to six digits, so 12 becomes 000012.png
        /// in temp. The panel loads that file, DoEvents lets it repaint, and the panel's on-screen
        /// pixels, including whatever is drawn over it, overwrite the same file. Ticks after the
        /// last frame do nothing, because iastart then exceeds iaend.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            menuStrip1.Focus();

            if (AppSettings.iastart <= AppSettings.iaend)
            {
                String frame = AppSettings.iastart.ToString("000000");
                String tempdir = Path.Combine(AppSettings.curdir, "temp");
                // This local fname hides the settings-file field of the same name, which stays
                // unchanged.
                String fname = Path.Combine(tempdir, frame + ".png");

                AppSettings.pParent.changeFile(fname); Application.DoEvents();

                Rectangle clientArea = AppSettings.pParent.ClientRectangle;

                Bitmap img = new Bitmap(clientArea.Width, clientArea.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(img);

                Point pf = AppSettings.pParent.PointToScreen(new Point(0, 0));
                Point pt = new Point(0, 0);
                Size cs = clientArea.Size;
                g.CopyFromScreen(pf, pt, cs, CopyPixelOperation.SourceCopy);
                img.Save(fname, System.Drawing.Imaging.ImageFormat.Png);
                g.Dispose();
                img.Dispose();


                // The timer is stopped before the modal message box, so no further tick fires
                // while the box is open; iastart is still advanced past iaend afterwards.
                if (AppSettings.iastart == AppSettings.iaend)
                {
                    timer.Enabled = false;

                    MessageBox.Show("変換処理が終了しました", "EasyComicTool");
                }

                AppSettings.iastart += 1;


            }

        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            CopyForm copyForm = new CopyForm();
            copyForm.ShowDialog();
        }

        /// <summary>
        /// Calls default_original on the selected panel. Any exception, including the one from a
        /// null pParent, is reported as no panel having been created and selected.
        /// </summary>
        private void menuKomaSize_Click(object sender, EventArgs e)
        {
            try
            {
                AppSettings.pParent.default_original();
            }
            catch
            {
                MessageBox.Show("コマを作成して、選択してください", "EasyComicTool");
            }
            
        }


        /// <summary>
        /// Opens on demand the same InitForm that MainForm_Load shows when the data folder is
        /// missing.
        /// </summary>
        private void menuInit_Click(object sender, EventArgs e)
        {
            InitForm initform = new InitForm();
            initform.ShowDialog();
        }

        /// <summary>
        /// Opens the privacy policy web page in the default browser through the shell.
        /// </summary>
        private void menuPrivacy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.homepage-host.example/uwp/privacy/privacy_policy.html");

        }

    }
}
