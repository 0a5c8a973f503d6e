using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    [Collection("program")]
    public class ToolTests
    {
        readonly ProgramHost program;

        public ToolTests(ProgramFixture fixture)
        {
            program = fixture.Program;
        }

        [Fact]
        public void ConfigOkReachesNewBoxesAndTheSettingsFileAndAWrongNumberIsRefused()
        {
            program.Run(() =>
            {
                ProgramHost.Answer<ConfigForm>(f =>
                {
                    ProgramHost.Field<TextBox>(f, "txtKomaWidth").Text = "150";
                    ProgramHost.Field<TextBox>(f, "txtKomaHeight").Text = "";
                    ProgramHost.AnswerMessages(1);
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                    Assert.True(f.Visible);
                    ProgramHost.Field<TextBox>(f, "txtKomaHeight").Text = "130";
                    ProgramHost.Field<TextBox>(f, "txtfwidth").Text = "70";
                    ProgramHost.Field<TextBox>(f, "txtsheight").Text = "90";
                    ProgramHost.Field<RadioButton>(f, "radJpg").Checked = true;
                    ProgramHost.Field<CheckBox>(f, "chkWaku").Checked = false;
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Click("menuConfig");
                Assert.Equal(new[] { "コマのサイズ（幅・高さ）には1以上の整数を入力してください" }, ProgramHost.Messages);

                ImagePictureBox panel = Steps.Panel(20, 40);
                Assert.Equal(new Size(150, 130), panel.Size);
                ProgramHost.Click("menuFukidasi");
                Assert.Equal(70, panel.Controls[0].Width);
                ProgramHost.Click("menuUwagaki");
                Assert.Equal(90, panel.Controls[0].Height);
                string dat = File.ReadAllText(Path.Combine(AppSettings.curdir, "data", "EasyComicTool.dat"));
                Assert.Contains("<kwidth>150</kwidth>", dat);
                Assert.Contains("<ImageMode>1</ImageMode>", dat);
                Assert.Contains("<wakuMode>0</wakuMode>", dat);

                // A new image (N) is now a JPEG.
                Steps.PaintProgram();
                Steps.Key(panel, Keys.N);
                Assert.EndsWith(".jpg", panel.fname);
                AppSettings.iImageMode = 0;
                AppSettings.wakuMode = 1;
            });
        }

        [Fact]
        public void CopyingMaterialFilesFillsAnEmptyWorkingFolder()
        {
            program.Run(() =>
            {
                string home = AppSettings.curdir;
                AppSettings.curdir = Path.Combine(Path.GetTempPath(), "EasyComicTool.Tests", Guid.NewGuid().ToString("N"));
                try
                {
                    File.WriteAllText(Path.Combine(home, "素材画像", "フキダシ画像", "maru.png"), "x");
                    ProgramHost.Answer<InitForm>(f =>
                    {
                        ProgramHost.AnswerMessages(1);
                        ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                    });
                    ProgramHost.Click("menuInit");
                    Assert.True(File.Exists(Path.Combine(AppSettings.curdir, "素材画像", "フキダシ画像", "maru.png")));
                    Assert.True(Directory.Exists(Path.Combine(AppSettings.curdir, "temp")));
                    Assert.True(File.Exists(Path.Combine(AppSettings.curdir, "help", "EasyComicTool.htm")));
                    Assert.Equal(new[] { "コピーが終了しました" }, ProgramHost.Messages);
                }
                finally
                {
                    AppSettings.curdir = home;
                }
            });
        }

        [Fact]
        public void AboutShowsTheNameAndTheVersion()
        {
            program.Run(() =>
            {
                string shown = null;
                ProgramHost.Answer<AboutForm>(f =>
                {
                    shown = ProgramHost.Field<Label>(f, "lblName").Text + " " + ProgramHost.Field<Label>(f, "lblVersion").Text;
                    ProgramHost.Field<Button>(f, "cmdOK").PerformClick();
                });
                ProgramHost.Click("menuAbout");
                Assert.Equal(AppSettings.mainForm.Text + " バージョン " + typeof(MainForm).Assembly.GetName().Version, shown);
            });
        }
    }
}
