/*
 * Starts the application on the main window with visual styles on. The text-rendering default must
 * be set before any window is created.
 */
using System;
using System.Windows.Forms;
using Alarma.GUI;

namespace Alarma
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new fr_Main());
        }
    }
}
