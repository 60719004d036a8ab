/*
 * Starts the Windows Forms application: the shared Localization is created first, so it exists
 * before MainForm, then MainForm runs on the single-threaded apartment main thread.
 */
using System;
using System.Windows.Forms;
using ReaderConfigurator.Classes;
using ReaderConfigurator.LocalizationClasses;

namespace ReaderConfigurator
{
    internal static class Program
    {
        public static Localization CurrentLoc;

        [STAThread]
        static void Main()
        {
            CurrentLoc = new Localization();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
