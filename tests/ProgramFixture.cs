using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EasyComicTool.Tests
{
    /// <summary>One running program, shared by the tests of the "program" collection.</summary>
    public class ProgramFixture : IDisposable
    {
        public ProgramHost Program = ProgramHost.Start(ProgramHost.NewFolder());

        public void Dispose()
        {
            Program.Dispose();
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>Steps that the tests take inside the program, as a user would.</summary>
    public static class Steps
    {
        /// <summary>An image file of one colour (a smaller square of a second colour at its top left).</summary>
        public static string Image(string name, int width, int height, Color color, Color mark)
        {
            string fname = Path.Combine(Path.GetTempPath(), "EasyComicTool.Tests", name + ".png");
            using (Bitmap img = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(img))
            {
                g.Clear(color);
                g.FillRectangle(new SolidBrush(mark), 0, 0, width / 4, height / 4);
                img.Save(fname, ImageFormat.Png);
            }
            return fname;
        }

        /// <summary>コマ: a new panel from the menu, moved to (x, y) and selected by a click.</summary>
        public static ImagePictureBox Panel(int x, int y)
        {
            ProgramHost.Click("menuBox");
            ImagePictureBox box = (ImagePictureBox)AppSettings.mainForm.Controls[0];
            box.Location = new Point(x, y);
            Press(box, 100, 100, false);
            Release(box, 100, 100);
            return box;
        }

        /// <summary>
        /// A mouse drag from (x0, y0) to (x1, y1), in the target's coordinates at the press. The
        /// cursor gets there in four steps, each reported where the target then stands, as the
        /// toolkit does while the target moves under it.
        /// </summary>
        public static void Drag(Control target, int x0, int y0, int x1, int y1, bool ctrl)
        {
            Point start = target.Location;
            Press(target, x0, y0, ctrl);
            for (int i = 1; i <= 4; i++)
            {
                Move(target, x0 + (x1 - x0) * i / 4 + start.X - target.Left, y0 + (y1 - y0) * i / 4 + start.Y - target.Top);
            }
            Release(target, x1 + start.X - target.Left, y1 + start.Y - target.Top);
        }

        public static void Drop(Control target, string fname)
        {
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { fname }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            ProgramHost.Call(target, "OnDragEnter", e);
        }

        /// <summary>A mouse press; ctrl holds the Ctrl key down (in the toolkit's key state) until the release.</summary>
        public static void Press(Control target, int x, int y, bool ctrl)
        {
            SetCtrl(ctrl);
            ProgramHost.Call(target, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static void Move(Control target, int x, int y)
        {
            ProgramHost.Call(target, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        }

        public static void Release(Control target, int x, int y)
        {
            SetCtrl(false);
            ProgramHost.Call(target, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        static void SetCtrl(bool down)
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            ProgramHost.Field<byte[]>(keyboard, "key_state_table")[17] = (byte)(down ? 0x80 : 0);
        }

        /// <summary>Sets a paint program (a script) that writes each file it is opened with into the returned log.</summary>
        public static string PaintProgram()
        {
            string script = Path.Combine(Path.GetTempPath(), "EasyComicTool.Tests", "paint.sh");
            string log = script + ".log";
            File.Delete(log);
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            AppSettings.strPaint = script;
            return log;
        }

        /// <summary>The lines of a file that another process writes, once there are n of them.</summary>
        public static string[] Lines(string fname, int n)
        {
            for (int i = 0; i < 100 && (!File.Exists(fname) || File.ReadAllLines(fname).Length < n); i++)
            {
                ProgramHost.Pump(50);
            }
            return File.ReadAllLines(fname);
        }

        public static void Key(Control target, Keys key)
        {
            ProgramHost.Call(target, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
        }
    }
}
