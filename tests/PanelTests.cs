using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    [Collection("program")]
    public class PanelTests
    {
        readonly ProgramHost program;

        public PanelTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        static bool Drawn(ImagePictureBox box, int x, int y)
        {
            // Alpha 0 means nothing was drawn at that point.
            return ((Bitmap)box.Image).GetPixel(x, y).A != 0;
        }

        [Fact]
        public void NewPanelHasTheSetSizeAndTheKeysZoomAndFitItsImage()
        {
            program.Run(() =>
            {
                AppSettings.KomaWidth = 180;
                AppSettings.KomaHeight = 160;
                ImagePictureBox box = Steps.Panel(20, 40);
                Assert.Equal(new Size(180, 160), box.Size);

                // 40x80 fits the height at zoom 2: 80 wide.
                Steps.Drop(box, Steps.Image("tall", 40, 80, Color.Green, Color.Green));
                // The image is drawn from x 0 to 80.
                Assert.True(Drawn(box, 78, 100));
                Assert.False(Drawn(box, 82, 100));
                // W zooms in, so the image reaches past 80.
                Steps.Key(box, Keys.W);
                Assert.True(Drawn(box, 82, 100));
                Steps.Key(box, Keys.S);
                Steps.Key(box, Keys.S);
                // Two zoom-out steps shrink it below x 78.
                Assert.False(Drawn(box, 78, 100));
                Steps.Key(box, Keys.V);
                Assert.True(Drawn(box, 150, 100));
                // X fits it again, back to 80 wide.
                Steps.Key(box, Keys.X);
                Assert.True(Drawn(box, 78, 100));
                Assert.False(Drawn(box, 82, 100));
            });
        }

        [Fact]
        public void SecondCtrlDragKeepsTheOffsetOfTheFirst()
        {
            program.Run(() =>
            {
                AppSettings.KomaWidth = 200;
                AppSettings.KomaHeight = 200;
                ImagePictureBox box = Steps.Panel(20, 40);
                Steps.Drop(box, Steps.Image("pan", 100, 100, Color.Blue, Color.Blue));

                Steps.Drag(box, 100, 100, 130, 100, true);
                // A shift of 30 and then 20: the second drag adds to the first, so the image
                // starts at x 50.
                Steps.Drag(box, 100, 100, 120, 100, true);
                Assert.False(Drawn(box, 45, 10));
                Assert.True(Drawn(box, 55, 10));

                // Zooming keeps the offset.
                Steps.Key(box, Keys.W);
                Assert.False(Drawn(box, 45, 10));
                Assert.True(Drawn(box, 55, 10));
            });
        }

        [Fact]
        public void DragMovesAndEdgeBandsResizeUnlessFixedToTheOriginalSize()
        {
            program.Run(() =>
            {
                AppSettings.KomaWidth = 200;
                AppSettings.KomaHeight = 200;
                ImagePictureBox box = Steps.Panel(20, 40);
                // A drag in the middle moves (20,40) by (10,5).
                Steps.Drag(box, 100, 100, 110, 105, false);
                Assert.Equal(new Point(30, 45), box.Location);

                // x 195 is in the right edge band: 200 + 20 = 220.
                Steps.Drag(box, 195, 100, 215, 100, false);
                Assert.Equal(220, box.Width);
                // The left band moves the left edge from 30 to 20 and adds 10 to the width.
                Steps.Drag(box, 5, 100, -5, 100, false);
                Assert.Equal(20, box.Left);
                Assert.Equal(230, box.Width);

                // R: the panel takes the image's size, loses its border and no longer resizes.
                Steps.Drop(box, Steps.Image("original", 60, 90, Color.Blue, Color.Blue));
                Steps.Key(box, Keys.R);
                Assert.Equal(new Size(60, 90), box.Size);
                Assert.Equal(BorderStyle.None, box.BorderStyle);
                Steps.Drag(box, 55, 50, 75, 50, false);
                Assert.Equal(60, box.Width);

                // F frees it again.
                Steps.Key(box, Keys.F);
                // Freed, the same right edge drag widens it: 60 + 20 = 80.
                Steps.Drag(box, 55, 50, 75, 50, false);
                Assert.Equal(80, box.Width);
            });
        }

        [Fact]
        public void KeysSetTheBorderOrderImageAndRemoveThePanel()
        {
            program.Run(() =>
            {
                ImagePictureBox box = Steps.Panel(20, 40);
                Steps.Drop(box, Steps.Image("keys", 50, 50, Color.Blue, Color.Blue));
                Steps.Key(box, Keys.Q);
                Assert.Equal(BorderStyle.None, box.BorderStyle);
                Steps.Key(box, Keys.A);
                Assert.Equal(BorderStyle.FixedSingle, box.BorderStyle);

                Steps.Panel(30, 50);
                // Another panel is now in front; Z puts this one back at index 0.
                Steps.Key(box, Keys.Z);
                Assert.Equal(0, AppSettings.mainForm.Controls.GetChildIndex(box));

                Steps.Key(box, Keys.C);
                Assert.Null(box.Image);
                // Clearing also resets the file name to "".
                Assert.Equal("", box.fname);

                // An empty panel: the image keys do nothing, and text or a file that is no image
                // is not taken.
                Steps.Key(box, Keys.W);
                Steps.Key(box, Keys.X);
                Steps.Key(box, Keys.V);
                // Text must not be accepted.
                ProgramHost.Call(box, "OnDragEnter", new DragEventArgs(new DataObject(DataFormats.Text, "text"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                string note = Path.Combine(Path.GetTempPath(), "EasyComicTool.Tests", "note.png");
                // A file named .png that is no image must not be taken either.
                File.WriteAllText(note, "text");
                Steps.Drop(box, note);
                Assert.Null(box.Image);
                Assert.Equal("", box.fname);

                Steps.Press(box, 100, 100, false);
                Steps.Release(box, 100, 100);
                Steps.Key(box, Keys.Delete);
                Assert.False(AppSettings.mainForm.Controls.Contains(box));
                // Deleting the selected panel also clears the selection.
                Assert.Null(AppSettings.pParent);
            });
        }

        [Fact]
        public void NewImageIsAWhiteFileInTodaysNameFolderOpenedInThePaintProgram()
        {
            program.Run(() =>
            {
                // Each run of the paint program adds the opened path to this log.
                string log = Steps.PaintProgram();
                AppSettings.iImageMode = 0;
                ImagePictureBox box = Steps.Panel(20, 40);
                Steps.Key(box, Keys.N);

                string made = box.fname;
                Assert.Equal(Path.Combine(AppSettings.curdir, "ネーム画像", DateTime.Now.ToString("yyMMdd")), Path.GetDirectoryName(made));
                using (Bitmap img = new Bitmap(made))
                {
                    // The new image matches the client area, so the border is left out.
                    Assert.Equal(box.ClientSize, img.Size);
                    Assert.Equal(Color.White.ToArgb(), img.GetPixel(5, 5).ToArgb());
                }
                Assert.Equal(new[] { made }, Steps.Lines(log, 1));

                Steps.Key(box, Keys.E);
                // E opens the same file again.
                Assert.Equal(new[] { made, made }, Steps.Lines(log, 2));
            });
        }
    }
}
