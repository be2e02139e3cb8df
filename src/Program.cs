/*
 * Starts the wizard by running the message loop with the Updatefinder page as its main form.
 */
using System;
using System.Windows.Forms;

namespace RWOS2_Setup
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms controls need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(My.MyProject.Forms.Updatefinder);
        }
    }
}
