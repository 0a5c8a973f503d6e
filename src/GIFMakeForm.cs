/*
 * Builds a looping animated GIF from the PNG files in the temp folder under AppSettings.curdir.
 * cmdMake_Click checks the name and the delay, then collects and sorts the frames and passes them
 * to writeGif. writeGif has GDI+ save each frame as its own GIF and splices those bytes into one
 * GIF89a file in the gif folder. The delay box starts from AppSettings.ctime2.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EasyComicTool
{
    /// <summary>
    /// 作業フォルダ（temp）の画像ファイルを名前順に並べて gif\名前.gif のGIFアニメにする
    /// </summary>
    public class GIFMakeForm : Form
    {
        private Label label1;
        private TextBox txtName;
        private Label label2;
        private TextBox txtDelay;
        private Label label3;
        private Button cmdMake;
        private Button cmdCancel;

        public GIFMakeForm()
        {
            InitializeComponent();
            txtDelay.Text = AppSettings.ctime2.ToString();
        }

        private void cmdMake_Click(object sender, EventArgs e)
        {
            int delay;
            if (txtName.Text == "")
            {
                MessageBox.Show("ファイル名を入力してください", "EasyComicTool");
                return;
            }
            // TryParse rejects empty or non-numeric text, and the second test refuses zero and
            // negative values.
            if (!int.TryParse(txtDelay.Text, out delay) || delay <= 0)
            {
                MessageBox.Show("表示間隔には1以上の整数を入力してください", "EasyComicTool");
                return;
            }

            string[] files = Directory.GetFiles(Path.Combine(AppSettings.curdir, "temp"), "*.png");
            // Array.Sort orders full paths with the default string comparer, so frame order is
            // file-name order and 10.png comes before 2.png.
            Array.Sort(files);
            if (files.Length == 0)
            {
                MessageBox.Show("作業フォルダに画像ファイルがありません", "EasyComicTool");
                return;
            }

            string fname = Path.Combine(AppSettings.curdir, "gif", txtName.Text + ".gif");
            // The box is in milliseconds but GIF delays count hundredths of a second, so 250
            // becomes 25; integer division drops any remainder.
            writeGif(files, fname, delay / 10);

            MessageBox.Show(txtName.Text + ".gif を作成しました", "EasyComicTool");
            this.Close();
        }

        /// <summary>
        /// 1フレームずつGIFに変換し、そのバイト列をつないで繰り返し再生するGIF89aにする。
        /// 各フレームの色テーブルはローカル色テーブルとして書く。delay は1/100秒単位。
        /// </summary>
        private static void writeGif(string[] files, string fname, int delay)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(fname)))
            {
                for (int i = 0; i < files.Length; i++)
                {
                    byte[] b;
                    using (Image image0 = Image.FromFile(files[i]))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // GDI+ re-encodes each frame as a complete GIF. Below, table is the byte
                        // length of its global colour table: when bit 0x80 of byte 10 is set, the
                        // table has 2^(n+1) entries of 3 bytes, where n is the low three bits, so
                        // n = 7 gives 3 << 8 = 768.
                        image0.Save(ms, ImageFormat.Gif);
                        b = ms.ToArray();
                    }
                    // 論理画面記述子の後にグローバル色テーブルがある
                    int table = (b[10] & 0x80) != 0 ? 3 << ((b[10] & 7) + 1) : 0;
                    // Only the first frame supplies the file header. That header holds its screen
                    // size (bytes 6 to 9), its packed byte with only the colour-resolution bits
                    // kept so that no global table is declared, and its background index and
                    // aspect byte.
                    if (i == 0)
                    {
                        w.Write(Encoding.ASCII.GetBytes("GIF89a"));
                        w.Write(b, 6, 4);
                        w.Write((byte)(b[10] & 0x70));
                        w.Write(b, 11, 2);
                        w.Write(new byte[] { 0x21, 0xFF, 11 });
                        w.Write(Encoding.ASCII.GetBytes("NETSCAPE2.0"));
                        // NETSCAPE2.0 sub-block of 3 bytes: id 1, a little-endian loop count of 0
                        // meaning repeat forever, then the terminator.
                        w.Write(new byte[] { 3, 1, 0, 0, 0 });
                    }
                    // 拡張ブロックを読み飛ばしてイメージ記述子を探す
                    int p = 13 + table;
                    // Each 0x21 extension is skipped: p passes the introducer and the label, then
                    // each sub-block by its size byte plus one, then the zero terminator. Any
                    // extensions GDI+ wrote are dropped, and p ends on the image descriptor.
                    while (b[p] == 0x21)
                    {
                        p += 2;
                        while (b[p] != 0)
                        {
                            p += b[p] + 1;
                        }
                        p++;
                    }
                    // A fresh graphic control extension carries the delay little-endian, so 25
                    // becomes bytes 25, 0, with no transparency and no disposal method.
                    w.Write(new byte[] { 0x21, 0xF9, 4, 0, (byte)(delay & 0xFF), (byte)(delay >> 8), 0, 0 });
                    // Byte p+9 is the descriptor's packed field. A frame that already has a local
                    // table is copied as is, minus its last byte, the 0x3B trailer.
                    if ((b[p + 9] & 0x80) != 0)
                    {
                        w.Write(b, p, b.Length - p - 1);
                    }
                    else
                    {
                        // Otherwise the global table moves into the frame. The rewritten packed
                        // byte sets the local-table flag, keeps the interlace bit and takes its
                        // size bits from byte 10. The table bytes follow, then the image data
                        // without the trailer.
                        w.Write(b, p, 9);
                        w.Write((byte)(0x80 | (b[p + 9] & 0x40) | (b[10] & 7)));
                        w.Write(b, 13, table);
                        w.Write(b, p + 10, b.Length - p - 11);
                    }
                }
                // A single trailer closes the file after all the frames.
                w.Write((byte)0x3B);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.label2 = new Label();
            this.txtDelay = new TextBox();
            this.label3 = new Label();
            this.cmdMake = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ファイル名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(160, 19);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "表示間隔";
            // 
            // txtDelay
            // 
            this.txtDelay.Location = new Point(100, 40);
            this.txtDelay.Name = "txtDelay";
            this.txtDelay.Size = new Size(56, 19);
            this.txtDelay.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(160, 44);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "ミリ秒";
            // 
            // cmdMake
            // 
            this.cmdMake.Location = new Point(104, 76);
            this.cmdMake.Name = "cmdMake";
            this.cmdMake.Size = new Size(75, 23);
            this.cmdMake.TabIndex = 5;
            this.cmdMake.Text = "作成";
            this.cmdMake.Click += new EventHandler(this.cmdMake_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(185, 76);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "キャンセル";
            // 
            // GIFMakeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(272, 111);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDelay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdMake);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GIFMakeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GIFアニメの作成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
