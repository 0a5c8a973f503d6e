using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesDefaultsAndTheNextStartReadsWhatClosingSaved()
        {
            string dir = ProgramHost.NewFolder();
            string dat = Path.Combine(dir, "data", "EasyComicTool.dat");
            Assert.False(File.Exists(dat));

            using (ProgramHost program = ProgramHost.Start(dir))
            {
                Assert.Contains("<kwidth>200</kwidth>", File.ReadAllText(dat));
                Assert.Contains("<Width>650</Width>", File.ReadAllText(dat));
                program.Run(() =>
                {
                    Assert.Equal(new[] { "ファイル(&F)", "ツール(&T)", "GIFアニメ(&A)", "コマ(&B)", "フキダシ・効果線・効果音(&F)", "台詞(&S)", "その他(&O)", "ヘルプ(&H)" },
                        ProgramHost.Field<MenuStrip>(AppSettings.mainForm, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                    Assert.Equal(new Point(10, 10), AppSettings.mainForm.Location);
                    Assert.Equal(new Size(650, 500), AppSettings.mainForm.Size);
                    AppSettings.mainForm.Location = new Point(120, 80);
                    AppSettings.mainForm.Size = new Size(700, 450);
                    AppSettings.KomaWidth = 321;
                });
            }
            Assert.Contains("<kwidth>321</kwidth>", File.ReadAllText(dat));

            using (ProgramHost program = ProgramHost.Start(dir))
            {
                program.Run(() =>
                {
                    Assert.Equal(new Point(120, 80), AppSettings.mainForm.Location);
                    Assert.Equal(new Size(700, 450), AppSettings.mainForm.Size);
                    Assert.Equal(321, AppSettings.KomaWidth);
                });
            }
        }
    }
}
