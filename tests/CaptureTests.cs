/*
 * Checks the capture window end to end: the range set through the half-transparent range window,
 * the refusal of a zero interval, and recordings that write six-digit numbered PNG frames, either
 * into a new folder named by the start time or into the cleared work folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    [Collection("program")]
    public class CaptureTests
    {
        readonly ProgramHost program;

        public CaptureTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        static CaptureForm Window()
        {
            // Single fails the test unless exactly one capture window is open, so each test closes
            // its own.
            return Application.OpenForms.OfType<CaptureForm>().Single();
        }

        /// <summary>Records with 録画開始 for a while, then 録画終了.</summary>
        static void Record(CaptureForm capture)
        {
            ProgramHost.Field<RadioButton>(capture, "radStart").PerformClick();
            // About 700 ms at a 100 ms interval; the tests ask for at least three frames.
            ProgramHost.Pump(700);
            ProgramHost.Field<RadioButton>(capture, "radStop").PerformClick();
        }

        [Fact]
        public void ComicCaptureWritesTheChosenRangeAsNumberedFramesIntoADatedFolder()
        {
            program.Run(() =>
            {
                AppSettings.BoxX = 30;
                AppSettings.BoxY = 40;
                AppSettings.BoxWidth = 120;
                AppSettings.BoxHeight = 80;
                ProgramHost.Click("menuCapture");
                CaptureForm capture = Window();

                // The range window opens only on cmdSetsize, so the answer is registered first; it
                // checks the loaded placement, then moves the window by (10,5) and resizes the
                // client area to 150x90.
                ProgramHost.Answer<SizeForm>(f =>
                {
                    Assert.Equal(new Point(30, 40), f.PointToScreen(Point.Empty));
                    Assert.Equal(new Size(120, 80), f.ClientSize);
                    f.Location = new Point(f.Location.X + 10, f.Location.Y + 5);
                    f.ClientSize = new Size(150, 90);
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Field<Button>(capture, "cmdSetsize").PerformClick();
                // (30,40) shifted by (10,5) gives (40,45), and the new size is stored as it is.
                Assert.Equal(new[] { 40, 45, 150, 90 }, new[] { AppSettings.BoxX, AppSettings.BoxY, AppSettings.BoxWidth, AppSettings.BoxHeight });
                Assert.Equal("40", ProgramHost.Field<TextBox>(capture, "txtcx").Text);
                Assert.Equal("90", ProgramHost.Field<TextBox>(capture, "txtcheight").Text);

                // An interval of 0 is refused, and the recording stays stopped.
                ProgramHost.Field<TextBox>(capture, "txtctime").Text = "0";
                ProgramHost.AnswerMessages(1);
                ProgramHost.Field<RadioButton>(capture, "radStart").PerformClick();
                Assert.StartsWith("キャプチャの座標には整数を", ProgramHost.Messages.Single());
                Assert.True(ProgramHost.Field<RadioButton>(capture, "radStop").Checked);
                // The radio button falls back to stop and the timer never starts.
                Assert.False(ProgramHost.Field<System.Windows.Forms.Timer>(capture, "timer").Enabled);

                ProgramHost.Field<TextBox>(capture, "txtctime").Text = "100";
                DateTime started = DateTime.Now;
                Record(capture);
                // The yyMMdd_HHmmss names sort by time, so the last one is the folder this
                // recording made.
                string dir = Directory.GetDirectories(Path.Combine(AppSettings.curdir, "キャプチャー画像")).OrderBy(d => d).Last();
                // The folder name must lie within two seconds of the recording's start.
                Assert.True(Math.Abs((DateTime.ParseExact(Path.GetFileName(dir), "yyMMdd_HHmmss", null) - started).TotalSeconds) < 2);
                string[] frames = Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.True(frames.Length >= 3);
                // Frames count up from 000000 with no gap.
                Assert.Equal(Enumerable.Range(0, frames.Length).Select(i => i.ToString("000000") + ".png"), frames);

                // The last frame is the screen of the range, which has not changed since.
                using (Bitmap frame = new Bitmap(Path.Combine(dir, frames.Last())))
                using (Bitmap screen = new Bitmap(150, 90))
                {
                    // The screen at the stored range is grabbed again and compared with the last
                    // frame at every seventh pixel in each direction.
                    Graphics.FromImage(screen).CopyFromScreen(40, 45, 0, 0, screen.Size);
                    Assert.Equal(screen.Size, frame.Size);
                    for (int x = 0; x < 150; x += 7)
                    {
                        for (int y = 0; y < 90; y += 7)
                        {
                            Assert.Equal(screen.GetPixel(x, y), frame.GetPixel(x, y));
                        }
                    }
                }
                capture.Close();
            });
        }

        [Fact]
        public void VideoCaptureClearsTheWorkFolderThenWritesItsFramesThere()
        {
            program.Run(() =>
            {
                string temp = Path.Combine(AppSettings.curdir, "temp");
                // A stale frame is seeded so the test can see the clearing.
                File.Copy(Steps.Image("old", 10, 10, Color.Red, Color.Red), Path.Combine(temp, "000099.png"), true);
                ProgramHost.AnswerMessages(1);
                // Both answers are registered before the menu click that shows the warning and the
                // delete dialog.
                ProgramHost.Answer<FileDeleteForm>(f => ProgramHost.Field<Button>(f, "cmdOK").PerformClick());
                ProgramHost.Click("menuAnimeCapture");
                Assert.StartsWith("作業フォルダにある全ての画像ファイルを削除します", ProgramHost.Messages.Single());
                Assert.Empty(Directory.GetFiles(temp));

                CaptureForm capture = Window();
                // Video capture reads its interval from a field of its own.
                ProgramHost.Field<TextBox>(capture, "txtctime2").Text = "100";
                Record(capture);
                capture.Close();
                string[] frames = Directory.GetFiles(temp).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                Assert.True(frames.Length >= 3);
                Assert.Equal(Enumerable.Range(0, frames.Length).Select(i => i.ToString("000000") + ".png"), frames);
            });
        }
    }
}
