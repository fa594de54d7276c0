using System;
using System.Windows.Forms;

namespace CVue
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : ouvre GeoDepl avec le fichier projet donné en argument (double clic sur
        /// un fichier), ou sans projet
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GeoDepl(args.Length > 0 ? args[0] : ""));
        }
    }
}
