using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// Every test drives windows on the one X display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CloudDocumentReader.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: clicks, mouse moves, typed keys and answers
    /// to modal dialogs.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, Hidden, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Mouse(Control control, string method, int x, int y)
        {
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Sends each character as the WM_CHAR message a key press gives.
        /// </summary>
        public static void Type(Control control, string text)
        {
            MethodInfo wndProc = control.GetType().GetMethod("WndProc", Hidden);
            foreach (char c in text)
            {
                object message = Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                wndProc.Invoke(control, new[] { message });
            }
            Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child))
                    yield return grandchild;
            }
        }

        public static T Find<T>(Control root)
        {
            return All(root).OfType<T>().First();
        }

        /// <summary>
        /// Runs act on the first open form that matches, once it shows; modal dialogs are answered
        /// this way before the click that opens them. Stopping the timer that is returned stops
        /// waiting.
        /// </summary>
        public static Timer WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers the next open or save dialog with the given path.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Cancels the next open or save dialog.
        /// </summary>
        public static void CancelFileDialog()
        {
            WhenShown(f => f.GetType().Name == "DialogForm", f => All(f).OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
        }

        /// <summary>
        /// Starts the program with args; once its main window shows, runs check and closes every
        /// window, so that the start returns.
        /// </summary>
        public static void RunProgram(string[] args, Action<Form> check)
        {
            Exception failure = null;
            WhenShown(f => f is Aries || f is AriesPlayer, f =>
            {
                try
                {
                    Application.DoEvents();
                    check(f);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    open.Close();
            });
            typeof(Aries).Assembly.EntryPoint.Invoke(null, new object[] { args });
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// A picture of w by h pixels, colour at each pixel from paint, saved as PNG in a new
        /// temporary folder.
        /// </summary>
        public static string SavePicture(int w, int h, Func<int, int, Color> paint)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "picture.png");
            using (Bitmap picture = new Bitmap(w, h))
            {
                for (int x = 0; x < w; x++)
                    for (int y = 0; y < h; y++)
                        picture.SetPixel(x, y, paint(x, y));
                picture.Save(path, ImageFormat.Png);
            }
            return path;
        }
    }
}
