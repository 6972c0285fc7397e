/*
 * Runs the Windows Forms message loop with frmPublish as the main window.
 */
using System;
using System.Windows.Forms;

namespace erp.Server {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new frmPublish());
        }
    }
}
