using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PowerFinder;
using Xunit;

namespace PowerFinder.Tests
{
    /// <summary>
    /// Starts the program as Program does, on a catalogue made from Turbo.sql, with the shop
    /// stand-in on a free port of 127.0.0.1 reached as a proxy.
    /// </summary>
    public class Katalog
    {
        public readonly bool Zainicjowany;
        public readonly ClientForm Okno;
        public readonly DataGridView Siatka;

        public Katalog()
        {
            string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            Process.Start(new ProcessStartInfo("sqlite3", "\"" + plik + "\" \".read Turbo.sql\"") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory }).WaitForExit();
            Helper.turboConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + plik;
            Helper.LoadPFData(Helper.turboConn);
            Helper.OpiszKolumny();
            Helper.turboBindingSource.DataSource = Helper.programGlobalTable;

            int port = WolnyPort();
            new Thread(() => Shop.Sklep.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);

            Okno = new ClientForm();
            Zainicjowany = Okno.Inicjuj();
            Okno.Show();
            Application.DoEvents();
            Siatka = (DataGridView)Okno.Controls.Find("dataGridView1", true)[0];
        }

        /// <summary>
        /// Hands the grid a mouse message as the window system would.
        /// </summary>
        public void Mysz(int komunikat, int x, int y)
        {
            Message m = Message.Create(Siatka.Handle, komunikat, IntPtr.Zero, (IntPtr)((y << 16) | x));
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Siatka, new object[] { m });
        }

        /// <summary>
        /// The item of the main window's tool strip that shows this text, or null.
        /// </summary>
        public ToolStripItem Pasek(string tekst)
        {
            ToolStrip pasek = Okno.Controls.OfType<ToolStrip>().First(p => !(p is StatusStrip));
            return pasek.Items.Cast<ToolStripItem>().SingleOrDefault(i => i.Text == tekst);
        }

        /// <summary>
        /// Makes the row with this turbo number current, from another row.
        /// </summary>
        public DataGridViewRow Wybierz(string turbo)
        {
            int indeks = Helper.turboBindingSource.Find("turbonoName", turbo);
            Helper.turboBindingSource.Position = indeks == 0 ? 1 : 0;
            Helper.turboBindingSource.Position = indeks;
            Application.DoEvents();
            return Siatka.Rows[indeks];
        }

        /// <summary>
        /// Once the modal window with this title opens, acts on it as its user would.
        /// </summary>
        public static void GdyOtwarte(string tytul, Action<Form> akcja)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form okno in Application.OpenForms)
                {
                    if (okno.Text == tytul && okno.Visible)
                    {
                        timer.Stop();
                        akcja(okno);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static int WolnyPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    [CollectionDefinition("Katalog")]
    public class KatalogKolekcja : ICollectionFixture<Katalog>
    {
    }
}
