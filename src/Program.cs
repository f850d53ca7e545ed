using System;
using System.Windows.Forms;

namespace IRViewer
{
    static class Program
    {
        /// <summary>
        /// Starts the viewer, opening the file given on the command line at once.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new IRViewer(args) : new IRViewer());
        }
    }
}
