using System;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LanteNo.Tests
{
    /// <summary>
    /// Starts the main program once for all tests, through Program.Start as Program.Main does, and runs
    /// test code on its window's thread.
    /// </summary>
    internal static class App
    {
        static Form window;

        internal static void Run(Action action) => Run<object>(() => { action(); return null; });

        internal static T Run<T>(Func<T> func)
        {
            lock (typeof(App))
                if (window == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        Program.Start(new string[0]);
                        window = Program.mainForm;
                        window.Shown += (s, e) => ready.Set();
                        Application.Run(window);
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
            T result = default(T);
            Exception error = null;
            window.Invoke((MethodInvoker)(() => { try { result = func(); } catch (Exception ex) { error = ex; } }));
            if (error != null)
                throw new Exception(error.Message, error);
            return result;
        }

        /// <summary>Closes the open protocol without asking to save it and shows the start page again, as File > Close does.</summary>
        internal static void CloseProtocol()
        {
            if (Program.protokol != null) Program.protokol.isModified = false;
            Program.mainForm.ZamknijProtokol();
            Program.mainForm.ShowStartControlChild();
        }
    }
}
