using System;
using System.Windows.Forms;
using FreeImageAPI;

namespace CloudDocumentReader
{
    static class Program
    {
        /// <summary>
        /// Starts the document window; "PICTURE" also opens the image editor on that picture,
        /// owned by the document window, and "player [FILE]" starts the media player instead.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ToolStripManager.Renderer = new CloudToolstripRenderer();

            if (args.Length > 0 && args[0] == "player")
            {
                Application.Run(new AriesPlayer(args.Length > 1 ? args[1] : ""));
                return;
            }

            Aries aries = new Aries();
            if (args.Length > 0)
            {
                aries.Show();
                new ImageViewer(FreeImageBitmap.FromFile(args[0]), args[0]).Show(aries);
            }
            Application.Run(aries);
        }
    }
}
