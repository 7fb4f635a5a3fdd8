/*
 * Gives WPF windows the current process's main window as their owner: the constructor reads that
 * window's handle once, and SetAsOwnerTo assigns it through WindowInteropHelper.
 */
using System.Windows.Interop;
using System.Diagnostics;

namespace RalsaTo.Extensions
{
    class RevitMainWindowHandle : IWin32Window
    {
        public RevitMainWindowHandle()
        {
            Process currentProcess = Process.GetCurrentProcess();

            // Read only here, so a later change of the process's main window is not seen by this
            // instance.
            this._hwnd = currentProcess.MainWindowHandle;
        }

        private System.IntPtr _hwnd;

        public System.IntPtr Handle
        {
            get
            {
                return this._hwnd;
            }
        }

        public void SetAsOwnerTo(System.Windows.Window win)
        {
            WindowInteropHelper for_owner = new WindowInteropHelper(win);
            for_owner.Owner = this.Handle;
        }
    }
}
