using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    [Collection("program")]
    public class SaveTests
    {
        readonly ProgramHost program;

        public SaveTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        [Fact]
        public void PageAndPanelSaveWriteWhatTheWindowShows()
        {
            program.Run(() =>
            {
                // A wide window with the panel at its right: copying more than the panel from the
                // panel's corner would reach past the 1280-pixel screen.
                Rectangle place = AppSettings.mainForm.Bounds;
                AppSettings.mainForm.Bounds = new Rectangle(10, 10, 1200, 850);
                ImagePictureBox box = Steps.Panel(300, 200);
                Steps.Drop(box, Steps.Image("save", 100, 100, Color.Blue, Color.Red));
                AppSettings.iImageMode = 0;

                ProgramHost.Answer<SaveForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtName").Text = "page";
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Click("menuComicSave");
                ProgramHost.Answer<SaveForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtName").Text = "panel";
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Click("menuKomaSave");

                string dir = Path.Combine(AppSettings.curdir, "コミック画像");
                int menu = ProgramHost.Field<MenuStrip>(AppSettings.mainForm, "menuStrip1").Height;
                using (Bitmap page = new Bitmap(Path.Combine(dir, "page.png")))
                using (Bitmap panel = new Bitmap(Path.Combine(dir, "panel.png")))
                {
                    Assert.Equal(AppSettings.mainForm.ClientSize.Width, page.Width);
                    Assert.Equal(AppSettings.mainForm.ClientSize.Height - menu, page.Height);
                    Assert.Equal(Color.Red.ToArgb(), page.GetPixel(300 + 20, 200 - menu + 20).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(300 + 150, 200 - menu + 150).ToArgb());
                    Assert.Equal(box.ClientSize, panel.Size);
                    Assert.Equal(Color.Red.ToArgb(), panel.GetPixel(20, 20).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), panel.GetPixel(150, 150).ToArgb());
                }
                AppSettings.mainForm.Bounds = place;
            });
        }

        [Fact]
        public void SaveRefusesAnEmptyNameCancelSavesNothingAndJpegModeWritesJpg()
        {
            program.Run(() =>
            {
                string dir = Path.Combine(AppSettings.curdir, "コミック画像");
                AppSettings.iImageMode = 1;
                ProgramHost.Answer<SaveForm>(f =>
                {
                    ProgramHost.AnswerMessages(1);
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                    Assert.True(f.Visible);
                    ProgramHost.Field<TextBox>(f, "txtName").Text = "cancelled";
                    ProgramHost.Field<Button>(f, "cmdCancel").PerformClick();
                });
                ProgramHost.Click("menuComicSave");
                Assert.Equal(new[] { "ファイル名を入力してください" }, ProgramHost.Messages);
                Assert.Empty(Directory.GetFiles(dir, "cancelled.*"));

                ProgramHost.Answer<SaveForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtName").Text = "jpeg";
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Click("menuComicSave");
                AppSettings.iImageMode = 0;
                using (Image img = Image.FromFile(Path.Combine(dir, "jpeg.jpg")))
                {
                    Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                }

                // With the folder gone, the page and the panel saves say that nothing was saved.
                Directory.Move(dir, dir + ".away");
                Steps.Panel(20, 40);
                ProgramHost.Messages.Clear();
                ProgramHost.AnswerMessages(2);
                foreach (string menu in new[] { "menuComicSave", "menuKomaSave" })
                {
                    ProgramHost.Answer<SaveForm>(f =>
                    {
                        ProgramHost.Field<TextBox>(f, "txtName").Text = "lost";
                        ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                    });
                    ProgramHost.Click(menu);
                }
                Directory.Move(dir + ".away", dir);
                Assert.Equal(new[] { "コミック画像を保存できませんでした", "コミック画像を保存できませんでした" }, ProgramHost.Messages);
            });
        }
    }
}
