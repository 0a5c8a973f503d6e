/*
 * Drives the running program through its balloon and text-box features: each test clicks menus,
 * presses keys and drags controls through the shared host and helpers, then checks bounds,
 * selection, z-order and the pixels of the drawn text.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    /// <summary>
    /// Shares the program fixture with the other classes in this collection, whose tests xUnit runs
    /// one at a time.
    /// </summary>
    [Collection("program")]
    public class BalloonTests
    {
        readonly ProgramHost program;

        public BalloonTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        /// <summary>The bounds of the opaque pixels of a text box's drawn image.</summary>
        static Rectangle Ink(SerifuBox box)
        {
            Bitmap img = (Bitmap)box.Image;
            Rectangle r = Rectangle.Empty;
            for (int x = 0; x < img.Width; x++)
            {
                for (int y = 0; y < img.Height; y++)
                {
                    if (img.GetPixel(x, y).A > 128)
                    {
                        // Starting from Empty and replacing it on the first hit matters, because a
                        // union with an empty rectangle would stretch the bounds to the origin; an
                        // image with no pixel above alpha 128 yields Empty.
                        r = r.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(r, new Rectangle(x, y, 1, 1));
                    }
                }
            }
            return r;
        }

        [Fact]
        public void BalloonNeedsASelectedPanelAndWorksInsideIt()
        {
            program.Run(() =>
            {
                ImagePictureBox panel = Steps.Panel(20, 40);
                Steps.Key(panel, Keys.Delete);
                ProgramHost.AnswerMessages(1);
                ProgramHost.Click("menuFukidasi");
                // With the only panel deleted, the balloon menu shows just this warning.
                Assert.Equal(new[] { "コマが選択されていません" }, ProgramHost.Messages);

                panel = Steps.Panel(20, 40);
                AppSettings.fwidth = 80;
                AppSettings.fheight = 120;
                ProgramHost.Click("menuFukidasi");
                FukidasiBox balloon = (FukidasiBox)panel.Controls[0];
                Assert.Equal(new Size(80, 120), balloon.Size);
                Steps.Drop(balloon, Steps.Image("balloon", 40, 60, Color.Yellow, Color.Yellow));
                ProgramHost.Pump(300);
                // The dropped 40x60 image becomes the balloon's picture at its own size; Pump lets
                // the drop be handled first.
                Assert.Equal(new Size(40, 60), balloon.Image.Size);

                Steps.Drag(balloon, 40, 60, 50, 70, false);
                // A 10x10 drag ending at (10,10) shows the balloon started at the panel's origin,
                // and the drag makes it the selected balloon.
                Assert.Equal(new Point(10, 10), balloon.Location);
                Assert.Same(balloon, AppSettings.pFukidasi);
                // Grabbing at x = 75 of an 80-wide box lands in the right-edge band, so the
                // 10-pixel drag widens it to 90.
                Steps.Drag(balloon, 75, 60, 85, 60, false);
                Assert.Equal(90, balloon.Width);
                // The top left corner: the box moves with it and the bottom right stays.
                Steps.Drag(balloon, 5, 5, -3, -3, false);
                // Box at (10,10), 90x120; the 8-pixel drag up and left gives (2,2), 98x128, with
                // the bottom right still at (100,130).
                Assert.Equal(new Rectangle(2, 2, 98, 128), balloon.Bounds);

                Steps.Key(balloon, Keys.Q);
                Assert.Equal(BorderStyle.None, balloon.BorderStyle);
                Steps.Key(balloon, Keys.A);
                Assert.Equal(BorderStyle.FixedSingle, balloon.BorderStyle);
                Steps.Key(balloon, Keys.C);
                // Q and A switch the border off and on; C clears the picture.
                Assert.Null(balloon.Image);

                // その他→コマの上に画像: the same box with a white background, on top.
                ProgramHost.Click("menuAddImage");
                Assert.Equal(Color.White, panel.Controls[0].BackColor);
                Steps.Key(balloon, Keys.Z);
                // Z brings the balloon back in front of the white box, index 0 being the front of
                // the z-order.
                Assert.Same(balloon, panel.Controls[0]);
                Steps.Key(balloon, Keys.Delete);
                Assert.False(panel.Controls.Contains(balloon));
                // Delete removes the balloon and clears the selection.
                Assert.Null(AppSettings.pFukidasi);
            });
        }

        [Fact]
        public void DialogueEditOkRedrawsTheTextAndCancelKeepsIt()
        {
            program.Run(() =>
            {
                ImagePictureBox panel = Steps.Panel(20, 40);
                ProgramHost.Click("menuFukidasi");
                FukidasiBox balloon = (FukidasiBox)panel.Controls[0];
                Steps.Press(balloon, 40, 60, false);
                // The press and release select the balloon, which the text menu requires.
                Steps.Release(balloon, 40, 60);
                AppSettings.swidth = 120;
                AppSettings.sheight = 120;
                ProgramHost.Click("menuSerifu");
                SerifuBox text = (SerifuBox)balloon.Controls[0];
                Assert.Equal(new Size(120, 120), text.Size);
                Rectangle place = text.Bounds;
                Steps.Drag(text, 60, 5, 60, -3, false);
                // Dragging the top edge up 8 pixels moves the box up 8 and lengthens it by 8.
                Assert.Equal(new Rectangle(place.X, place.Y - 8, 120, 128), text.Bounds);

                // The handler is registered before E opens the edit dialog, and fills the dialog
                // in once it opens.
                ProgramHost.Answer<SerifuEditForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtSerifu").Text = "あいうえお";
                    ProgramHost.Field<TextBox>(f, "txtMarginX").Text = "20";
                    ProgramHost.Field<TextBox>(f, "txtMarginY").Text = "20";
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                Steps.Key(text, Keys.E);
                Image drawn = text.Image;
                Rectangle ink = Ink(text);
                Assert.True(ink.Height > ink.Width, "vertical text runs down: " + ink);
                // Three pixels of slack below the 20-pixel margins.
                Assert.True(ink.Left >= 17 && ink.Top >= 17, "the margins stay clear: " + ink);
                ProgramHost.Answer<SerifuEditForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtSerifu").Text = "かきくけこさしすせそ";
                    ProgramHost.Field<Button>(f, "cmdCancel").PerformClick();
                });
                Steps.Key(text, Keys.E);
                // Cancel leaves the very same image object in place.
                Assert.Same(drawn, text.Image);
            });
        }

        [Fact]
        public void DialogueNeedsABalloonButPageTextNeedsNoSelectionAndRunsAcross()
        {
            program.Run(() =>
            {
                AppSettings.pFukidasi = null;
                ProgramHost.AnswerMessages(1);
                ProgramHost.Click("menuSerifu");
                // With no balloon selected only the warning is shown.
                Assert.Equal(new[] { "フキダシが選択されていません" }, ProgramHost.Messages);

                AppSettings.swidth = 150;
                AppSettings.sheight = 150;
                ProgramHost.Click("menuWakuYokogaki");
                // This menu puts the text box straight on the main form, not inside a balloon.
                SerifuBox text = (SerifuBox)AppSettings.mainForm.Controls[0];
                ProgramHost.Answer<SerifuEditForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtSerifu").Text = "あいうえお";
                    ProgramHost.Field<RadioButton>(f, "radFuchi2").Checked = true;
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                Steps.Key(text, Keys.E);
                Rectangle ink = Ink(text);
                Assert.True(ink.Width > ink.Height, "horizontal text runs across: " + ink);
                // Outline 2: a black rim around white letters.
                Bitmap img = (Bitmap)text.Image;
                // Scanning only the ink bounds, both near-white and near-black fully opaque pixels
                // must occur, with 240 and 20 as the channel thresholds.
                bool white = false, black = false;
                for (int x = ink.Left; x < ink.Right; x++)
                {
                    for (int y = ink.Top; y < ink.Bottom; y++)
                    {
                        Color c = img.GetPixel(x, y);
                        white |= c.A == 255 && c.R > 240 && c.G > 240 && c.B > 240;
                        black |= c.A == 255 && c.R < 20 && c.G < 20 && c.B < 20;
                    }
                }
                Assert.True(white && black);

            });
        }
    }
}
