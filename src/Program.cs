using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DataWipe
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Every settings job opens this key and does nothing without it.
            Registry.ClassesRoot.CreateSubKey(Variables.regcode)?.Close();
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
