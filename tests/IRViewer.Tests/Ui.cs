using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Viewer = IRViewer.IRViewer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IRViewer.Tests
{
    /// <summary>Starts the viewer on copies of the samples and reaches its private handlers.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static RegistryKey Settings()
        {
            return Registry.CurrentUser.CreateSubKey(@"SoftWare\CYRENOR\IRViewer");
        }

        /// <summary>A folder holding a copy of stubs/samples.</summary>
        public static string Samples()
        {
            string dir = Path.Combine(Path.GetTempPath(), "irviewer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "samples")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            foreach (string file in Directory.GetFiles(Path.Combine(root, "stubs", "samples")))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            return dir;
        }

        /// <summary>The viewer as Program starts it, in English, shown.</summary>
        public static Viewer Start(params string[] args)
        {
            Settings().SetValue("lan", "en");
            Viewer viewer = args.Length > 0 ? new Viewer(args) : new Viewer();
            viewer.Show();
            Application.DoEvents();
            return viewer;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a Click or KeyDown style handler.</summary>
        public static void Click(object target, string handler, EventArgs args = null)
        {
            Call(target, handler, target.GetType().GetField(handler.Substring(0, handler.LastIndexOf('_')), All)?.GetValue(target), args ?? EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, All).GetValue(target);
        }

        /// <summary>The file the status bar names.</summary>
        public static string Status(Form viewer)
        {
            return Get<ToolStripStatusLabel>(viewer, "toolStripStatusLabelInfo").Text;
        }

        /// <summary>Answers the next modal window of this thread once it is shown.</summary>
        public static void Answer(Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        public static void Press(Form dialog, DialogResult result)
        {
            // Mono's message box buttons carry no DialogResult of their own.
            Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
            if (button != null) button.PerformClick();
            else dialog.DialogResult = result;
        }

        /// <summary>Presses and releases the mouse on a pane, from one point to another.</summary>
        public static void Drag(Control pane, int x1, int y1, int x2, int y2)
        {
            Call(pane, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            Call(pane, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
        }
    }

    /// <summary>A test with its own copy of the samples.</summary>
    public abstract class SampleTest
    {
        protected readonly string dir = Ui.Samples();

        protected string Sample(string name) { return Path.Combine(dir, name); }
    }
}
