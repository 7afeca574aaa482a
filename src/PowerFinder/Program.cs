/*
 * Starts the Windows Forms application through a custom ApplicationContext that shows a splash
 * form, loads data while it is visible, then hands control to the client form. Closing the splash
 * makes the client form the context's main form, and closing the client form ends the message
 * loop.
 */
using System;
using System.Windows.Forms;
namespace PowerFinder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.AppDomain.CurrentDomain.UnhandledException += delegate(System.Object sender, System.UnhandledExceptionEventArgs e)
            {
                if (e.IsTerminating)
                {
                    Object ex = e.ExceptionObject;
                }
            };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MyApplicationContext ctx = new MyApplicationContext();
            Application.Run(ctx);
        }

        private class MyApplicationContext : ApplicationContext
        {
            private EkranPowitalnyForm ekranPowitalny;
            private ClientForm clientForm;
            public MyApplicationContext()
            {
                ekranPowitalny = new EkranPowitalnyForm();
                ekranPowitalny.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnClosed);
                ekranPowitalny.Show();
                // Application.Run has not started yet, so while the loading below blocks the
                // thread, the splash repaints only through these explicit Refresh calls.
                ekranPowitalny.Refresh();
                ekranPowitalny.PokazEtap("Загрузка данных, пожалуйста, подождите...");
                Helper.LoadPFData(Helper.turboConn);
                Helper.OpiszKolumny();
                Helper.turboBindingSource.DataSource = Helper.programGlobalTable;
                ekranPowitalny.UnhandleFormEvents();
                ekranPowitalny.progressBar1.Hide();
                ekranPowitalny.PokazEtap("Подождите, пожалуйста...");
                ekranPowitalny.Refresh();
                clientForm = new ClientForm();
                clientForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnClosed);
                // The splash closes only when Inicjuj returns true; otherwise it stays open.
                if (clientForm.Inicjuj())
                    ekranPowitalny.Close();
            }

            /// <summary>
            /// Both forms share this handler, which tells them apart by type.
            /// </summary>
            private void OnClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
            {
                if (sender is EkranPowitalnyForm)
                {
                    MainForm = clientForm;
                }
                else if (sender is ClientForm)
                {
                    ExitThread();
                }

            }
        }
    }
}
