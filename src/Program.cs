using System;
using System.Threading;
using System.Windows.Forms;

using Topshelf;

namespace MeltaZa.EbbHotkey
{
    internal static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            bool isRun = true;
            // A named mutex keyed on the product name keeps this tool single-instance; a second
            // launch sees isRun false and exits.
            using (new Mutex(true, Application.ProductName, out isRun))
            {
                if (!isRun)
                    return;

                // With any argument the form runs as a service under the host.
                if (args.Length > 0)
                {
                    HostFactory.Run(x => x.Service<Service>());
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm f = new MainForm();

                // The constructor can dispose the form itself, so only run the message loop on a
                // form that is still alive.
                if (f.IsDisposed)
                    return;

                Application.Run(f);
            }
        }

        public class Service : ServiceControl
        {
            Thread thread;
            MainForm form;
            public bool Start(HostControl hostControl)
            {
                // Under the service host the form gets its own thread and message loop, so Start
                // returns to the host at once.
                this.thread = new Thread(() =>
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    this.form = new MainForm();
                    // As in Main, the constructor can dispose the form itself.
                    if (this.form.IsDisposed)
                        return;
                    Application.Run(this.form);
                });
                this.thread.IsBackground = true;
                this.thread.Start();
                return true;
            }
            public bool Stop(HostControl hostControl)
            {
                // The form is closed on its own thread. Before its window exists it can't be closed
                // yet, and the wait below runs out instead.
                if (this.form != null && this.form.IsHandleCreated)
                    this.form.BeginInvoke(new MethodInvoker(this.form.Close));
                // Wait at most five seconds for the form thread to finish before reporting the
                // stop.
                this.thread.Join(5000);
                return true;
            }
        }
    }
}
