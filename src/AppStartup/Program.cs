using System;

namespace AppStartup {
    internal static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main() {
// Both settings must be made before the first form is created.
System.Windows.Forms.Application.EnableVisualStyles();;
System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);;
System.Windows.Forms.Application.Run(new FormalityEncryet.Frm_Encryption());;
        }
    }
}
