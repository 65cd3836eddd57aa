using System;
using System.Windows.Forms;

namespace AxOLEPRNLib.Example
{
    /// <summary>
    /// Installs the printer whose UNC name and URL are given on the command line.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var form = new Form { Text = "Install printer" };
            var installer = new AxOleInstall();
            form.Controls.Add(installer);

            installer.OnProgress += (sender, e) => Console.WriteLine("Progress: " + e.lProgress);
            installer.InstallError += (sender, e) => Console.WriteLine("Install error: " + e.lErrCode);
            form.Load += (sender, e) => installer.InstallPrinter(args[0], args[1]);

            Application.Run(form);
        }
    }
}
