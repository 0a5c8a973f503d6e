/*
 * Covers the work-folder tools for GIF animation: clearing, backup, resizing, splitting a GIF into
 * frames, making a GIF from frames, stamping a panel's boxes onto a frame range and copying the
 * last frame. Each test first fills the work folder with solid frames whose colour is their index
 * into a fixed table. It then answers the tool's dialog and messages through the host before
 * clicking the menu, and checks the files and the messages in order. Validation messages are
 * provoked on purpose before the successful run.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    [Collection("program")]
    public class GifTests
    {
        readonly ProgramHost program;

        public GifTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        /// <summary>
        /// Ten colours, so Frames accepts at most ten.
        /// </summary>
        static readonly Color[] colors = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.Black, Color.Gray, Color.Maroon, Color.Navy };

        static string Temp
        {
            get { return Path.Combine(AppSettings.curdir, "temp"); }
        }

        /// <summary>Frames 000000.png ... of 60x40, frame i in colors[i], alone in the work folder.</summary>
        static void Frames(int n)
        {
            // Every file is removed first, so the folder holds exactly the new n frames.
            foreach (string f in Directory.GetFiles(Temp))
            {
                File.Delete(f);
            }
            for (int i = 0; i < n; i++)
            {
                // Passing the same colour twice gives one solid colour, so any pixel tells the
                // frame apart.
                File.Copy(Steps.Image("frame", 60, 40, colors[i], colors[i]), Path.Combine(Temp, i.ToString("000000") + ".png"));
            }
        }

        static Color Pixel(string fname, int x, int y)
        {
            using (Bitmap img = new Bitmap(fname))
            {
                return img.GetPixel(x, y);
            }
        }

        /// <summary>A GIF's palette may shift a colour a little.</summary>
        static bool Near(Color a, Color b)
        {
            // Each channel may differ by less than 12; alpha is not compared.
            return System.Math.Abs(a.R - b.R) < 12 && System.Math.Abs(a.G - b.G) < 12 && System.Math.Abs(a.B - b.B) < 12;
        }

        static string Frame(int i)
        {
            return Path.Combine(Temp, i.ToString("000000") + ".png");
        }

        [Fact]
        public void ClearDeletesTheFramesOfTheWorkFolder()
        {
            program.Run(() =>
            {
                Frames(3);
                ProgramHost.AnswerMessages(1);
                ProgramHost.Answer<FileDeleteForm>(f => ProgramHost.Field<Button>(f, "cmdOK").PerformClick());
                // The warning and the delete confirmation are answered ahead, so the click runs
                // straight through to deletion.
                ProgramHost.Click("menuClear");
                Assert.Empty(Directory.GetFiles(Temp, "*.png"));
            });
        }

        [Fact]
        public void BackupCopiesTheWorkFolderIntoATimedFolder()
        {
            program.Run(() =>
            {
                Frames(3);
                ProgramHost.Answer<MoveDataForm>(f =>
                {
                    ProgramHost.AnswerMessages(1);
                    ProgramHost.Field<Button>(f, "cmdBackup").PerformClick();
                });
                ProgramHost.Click("menuBackup");
                // The backup folder's name is read from the message, after its last full-width
                // colon.
                string name = ProgramHost.Messages.Single().Split('：').Last();
                string backup = Path.Combine(AppSettings.curdir, "backup", name);
                // Same file names in the same order, and frame 2 byte for byte.
                Assert.Equal(Directory.GetFiles(Temp).Select(Path.GetFileName), Directory.GetFiles(backup).Select(Path.GetFileName));
                Assert.Equal(File.ReadAllBytes(Frame(2)), File.ReadAllBytes(Path.Combine(backup, "000002.png")));
            });
        }

        [Fact]
        public void ResizeRedrawsEveryFrameAtTheGivenSize()
        {
            program.Run(() =>
            {
                Frames(3);
                ProgramHost.Answer<ResizeForm>(f =>
                {
                    // The width field starts at the frames' 60-pixel width.
                    Assert.Equal("60", ProgramHost.Field<TextBox>(f, "txtWidth").Text);
                    ProgramHost.Field<TextBox>(f, "txtWidth").Text = "30";
                    // A height of x gives the first message; both messages are answered ahead.
                    ProgramHost.Field<TextBox>(f, "txtHeight").Text = "x";
                    ProgramHost.AnswerMessages(2);
                    ProgramHost.Field<Button>(f, "cmdResize").PerformClick();
                    ProgramHost.Field<TextBox>(f, "txtHeight").Text = "20";
                    ProgramHost.Field<Button>(f, "cmdResize").PerformClick();
                });
                ProgramHost.Click("menuResize");
                Assert.Equal(new[] { "幅と高さには1以上の整数を入力してください", "3個の画像ファイルをリサイズしました" }, ProgramHost.Messages);
                for (int i = 0; i < 3; i++)
                {
                    using (Bitmap img = new Bitmap(Frame(i)))
                    {
                        Assert.Equal(new Size(30, 20), img.Size);
                        // The centre pixel keeps the frame's exact colour at 30x20.
                        Assert.Equal(colors[i].ToArgb(), img.GetPixel(15, 10).ToArgb());
                    }
                }
            });
        }

        [Fact]
        public void SplitWritesEachFrameOfAGifInOrder()
        {
            program.Run(() =>
            {
                // Five frames beforehand; afterwards exactly three PNG files remain, so the split
                // replaces the folder's frames rather than adding to them.
                Frames(5);
                // A 1x1 GIF89a of three frames: red, blue, red (LZW data 44 01 is index 0, 4C 01 index 1).
                byte[] frame0 = { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 0x44, 1, 0 };
                byte[] frame1 = { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 0x4C, 1, 0 };
                byte[] head = { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 1, 0, 1, 0, 0x80, 0, 0, 255, 0, 0, 0, 0, 255 };
                string gif = Path.Combine(Path.GetTempPath(), "EasyComicTool.Tests", "split.gif");
                // The file is joined from the header, frame0, frame1, frame0 again and one final
                // byte, so the first and third split images must be the same colour.
                File.WriteAllBytes(gif, head.Concat(frame0).Concat(frame1).Concat(frame0).Concat(new byte[] { 0x3B }).ToArray());

                ProgramHost.Answer<ApartForm>(f =>
                {
                    ProgramHost.AnswerMessages(2);
                    // A path that does not exist gives the first message.
                    ProgramHost.Field<TextBox>(f, "txtFile").Text = gif + ".missing";
                    ProgramHost.Field<Button>(f, "cmdApart").PerformClick();
                    ProgramHost.Field<TextBox>(f, "txtFile").Text = gif;
                    ProgramHost.Field<Button>(f, "cmdApart").PerformClick();
                });
                ProgramHost.Click("menuApart");
                Assert.Equal(new[] { "GIFファイルを選択してください", "3枚の画像ファイルに分解しました" }, ProgramHost.Messages);
                Assert.Equal(3, Directory.GetFiles(Temp, "*.png").Length);
                Assert.Equal(Color.Red.ToArgb(), Pixel(Frame(0), 0, 0).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), Pixel(Frame(1), 0, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Pixel(Frame(2), 0, 0).ToArgb());
            });
        }

        [Fact]
        public void MakeJoinsTheFramesIntoALoopingGifWithTheDelay()
        {
            program.Run(() =>
            {
                // Frames(0) leaves the work folder empty for the second message.
                Frames(0);
                ProgramHost.Answer<GIFMakeForm>(f =>
                {
                    Assert.Equal(AppSettings.ctime2.ToString(), ProgramHost.Field<TextBox>(f, "txtDelay").Text);
                    ProgramHost.AnswerMessages(3);
                    // No file name gives the first message, and a name with an empty folder gives
                    // the second.
                    ProgramHost.Field<Button>(f, "cmdMake").PerformClick();
                    ProgramHost.Field<TextBox>(f, "txtName").Text = "anime";
                    ProgramHost.Field<Button>(f, "cmdMake").PerformClick();
                    // Frames are written while the dialog is still open, before the third click.
                    Frames(4);
                    // 200 in the field becomes 20 below, so the field counts milliseconds and the
                    // GIF stores hundredths.
                    ProgramHost.Field<TextBox>(f, "txtDelay").Text = "200";
                    ProgramHost.Field<Button>(f, "cmdMake").PerformClick();
                });
                ProgramHost.Click("menuMake");
                Assert.Equal(new[] { "ファイル名を入力してください", "作業フォルダに画像ファイルがありません", "anime.gif を作成しました" }, ProgramHost.Messages);

                using (Image gif = Image.FromFile(Path.Combine(AppSettings.curdir, "gif", "anime.gif")))
                {
                    Assert.Equal(4, gif.GetFrameCount(FrameDimension.Time));
                    for (int i = 0; i < 4; i++)
                    {
                        gif.SelectActiveFrame(FrameDimension.Time, i);
                        // The centre of each 60x40 frame, allowing for palette shift.
                        Color c = new Bitmap(gif).GetPixel(30, 20);
                        Assert.True(Near(colors[i], c), colors[i] + " " + c);
                        // The frame delay, in hundredths of a second.
                        Assert.Equal(20, System.BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
                    }
                    Assert.Equal(new byte[] { 0, 0 }, gif.GetPropertyItem(0x5101).Value);
                }
            });
        }

        [Fact]
        public void ConvertChecksTheRangeThenStampsTheBalloonsOnEachFrameOfIt()
        {
            program.Run(() =>
            {
                Frames(4);
                // A wide window with the panel at its right, as in the panel-save test.
                Rectangle place = AppSettings.mainForm.Bounds;
                // The window bounds are saved just above and put back at the end.
                AppSettings.mainForm.Bounds = new Rectangle(10, 10, 1200, 850);
                ImagePictureBox panel = Steps.Panel(300, 200);
                ProgramHost.AnswerMessages(1);
                ProgramHost.Click("menuConvert");
                // Before the panel is fixed with R, the convert menu only warns.
                Assert.Equal(new[] { "コマが「GIFアニメ用」になっていません" }, ProgramHost.Messages);

                // The panel fits frame 0 and is fixed (R); a white box sits on it.
                Steps.Drop(panel, Frame(0));
                Steps.Key(panel, Keys.R);
                AppSettings.fwidth = 20;
                AppSettings.fheight = 10;
                ProgramHost.Click("menuAddImage");
                // The 20x10 white box at (30,20) covers x 30 to 49 and y 20 to 29, so (40,25) is
                // inside it and (10,10) is not.
                panel.Controls[0].Location = new Point(30, 20);
                ProgramHost.Pump(200);

                ProgramHost.Answer<ConvertForm>(f =>
                {
                    ProgramHost.AnswerMessages(3);
                    // In order: an end that is not a number, a start after the end, an end of 4
                    // with only frames 0 to 3 in the folder, and the accepted range 1 to 2.
                    foreach (string[] range in new[] { new[] { "1", "a" }, new[] { "2", "1" }, new[] { "1", "4" }, new[] { "1", "2" } })
                    {
                        ProgramHost.Field<TextBox>(f, "txtStart").Text = range[0];
                        ProgramHost.Field<TextBox>(f, "txtEnd").Text = range[1];
                        ProgramHost.Field<Button>(f, "cmdConvert").PerformClick();
                    }
                });
                ProgramHost.Click("menuConvert");
                // Skip(1) drops the earlier warning.
                Assert.Equal(new[] { "フレーム番号には0以上の整数を入力してください", "開始フレームは終了フレーム以下にしてください", "作業フォルダに終了フレームの画像ファイルがありません" }, ProgramHost.Messages.Skip(1));
                // The accepted range is kept both as text and as numbers.
                Assert.Equal(new object[] { "1", "2", 1, 2, 1 }, new object[] { AppSettings.astart, AppSettings.aend, AppSettings.iastart, AppSettings.iaend, AppSettings.atimer });
                // Four PNG files are in the undo folder once the range is accepted.
                Assert.Equal(4, Directory.GetFiles(Path.Combine(AppSettings.curdir, "undo"), "*.png").Length);

                ProgramHost.AnswerMessages(1);
                // Waits at most 100 times 50 ms, 5 seconds, for the fifth message, the end of the
                // conversion, which the one prepared answer dismisses.
                for (int i = 0; i < 100 && ProgramHost.Messages.Count < 5; i++)
                {
                    ProgramHost.Pump(50);
                }
                Assert.Equal("変換処理が終了しました", ProgramHost.Messages.Last());
                for (int i = 0; i < 4; i++)
                {
                    // The range is inclusive, so frames 1 and 2 get the white box at (40,25) and
                    // frames 0 and 3 keep their colour; (10,10) is outside the box on all of them.
                    bool stamped = i == 1 || i == 2;
                    Assert.Equal(colors[i].ToArgb(), Pixel(Frame(i), 10, 10).ToArgb());
                    Assert.Equal(stamped ? Color.White.ToArgb() : colors[i].ToArgb(), Pixel(Frame(i), 40, 25).ToArgb());
                }
                AppSettings.mainForm.Bounds = place;
            });
        }

        [Fact]
        public void CopyNumbersTheCopiesOnFromTheLastFrame()
        {
            program.Run(() =>
            {
                Frames(10);
                // No panel selected gives the first message.
                AppSettings.pParent = null;
                ProgramHost.Answer<CopyForm>(f =>
                {
                    ProgramHost.AnswerMessages(3);
                    ProgramHost.Field<TextBox>(f, "txtCount").Text = "5";
                    ProgramHost.Field<Button>(f, "cmdCopy").PerformClick();
                    // A panel made and filled with frame 9 while the dialog is open lets the later
                    // clicks pass the selection check.
                    ImagePictureBox panel = Steps.Panel(20, 40);
                    Steps.Drop(panel, Frame(9));
                    // An empty count gives the second message.
                    ProgramHost.Field<TextBox>(f, "txtCount").Text = "";
                    ProgramHost.Field<Button>(f, "cmdCopy").PerformClick();
                    ProgramHost.Field<TextBox>(f, "txtCount").Text = "5";
                    ProgramHost.Field<Button>(f, "cmdCopy").PerformClick();
                });
                ProgramHost.Click("menuCopy");
                Assert.Equal(new[] { "コマを作成して、選択してください", "コピーする数には1以上の整数を入力してください", "5個の画像ファイルをコピーしました" }, ProgramHost.Messages);
                // Five copies of the last frame, 9, are numbered on from 000010 to 000014.
                Assert.Equal(Enumerable.Range(0, 15).Select(i => i.ToString("000000") + ".png"), Directory.GetFiles(Temp).Select(Path.GetFileName).OrderBy(n => n));
                for (int i = 10; i < 15; i++)
                {
                    Assert.Equal(File.ReadAllBytes(Frame(9)), File.ReadAllBytes(Frame(i)));
                }
            });
        }
    }
}
