/*
 * Starts LorviTia: one MainForm, on the XMILE file named as the first argument or on the Bakery
 * model.
 */
using System;
using System.Windows.Forms;

namespace LorviTia
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
