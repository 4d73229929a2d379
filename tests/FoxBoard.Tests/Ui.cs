using System.Diagnostics;
using System.Reflection;
using FoxBoard;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FoxBoard.Tests
{
    /// <summary>Drives the program's forms on the X display, as a user would.</summary>
    static class Ui
    {
        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(o)!;

        /// <summary>Runs the form's messages until done, so awaited work and painting go on.</summary>
        public static void Pump(Func<bool> done, int timeoutMs = 60000)
        {
            if (SynchronizationContext.Current is not WindowsFormsSynchronizationContext)
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Wait(int ms)
        {
            var sw = Stopwatch.StartNew();
            Pump(() => sw.ElapsedMilliseconds > ms);
        }

        /// <summary>The settings file that Pref uses: the process name in the working folder.</summary>
        public static string PrefFile => Process.GetCurrentProcess().ProcessName + ".xml";

        /// <summary>Shows a made-up game screen over the whole display.</summary>
        public static Form ShowScreen(params (Bitmap img, int x, int y)[] parts)
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            var bmp = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(32, 48, 64));
                foreach (var (img, x, y) in parts)
                    g.DrawImage(img, new Rectangle(x, y, img.Width, img.Height));
            }
            var screen = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = bounds, BackgroundImage = bmp };
            screen.Show();
            Wait(500);
            return screen;
        }

        /// <summary>Builds and shows a form after the start-up work of Program.Main.</summary>
        public static T Open<T>(Func<T> create) where T : Form
        {
            FoxBoardControl.Setup(Resource.imgSword, Resource.imgBox1, Resource.imgBox2, Resource.imgFox, Resource.imgSpace, Resource.imgWall);
            var form = create();
            form.Show();
            Wait(200);
            return form;
        }
    }
}
