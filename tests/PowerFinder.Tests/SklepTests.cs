/*
 * Checks how the program uses stock replies. Choosing a row is expected to colour its cells, set
 * tooltips and fill the eight price columns of the bound row. The SprawdzStan and
 * SprawdzanieStanow workers run on the thread pool, and each must set its ManualResetEvent even
 * when the reply is empty or no server answers. The second case also checks which values they
 * leave behind.
 */
using System.Data;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PowerFinder.Tests
{
    [Collection("Katalog")]
    public class SklepTests
    {
        private readonly Katalog katalog;

        public SklepTests(Katalog katalog)
        {
            this.katalog = katalog;
        }

        [Fact]
        public void ZmianaWierszaKolorujeKomorkiIWypelniaCeny()
        {
            // Wybierz moves to another row and back, so the row-change handling runs even if this
            // row was already current.
            DataGridViewRow wiersz = katalog.Wybierz("750431-5013S");
            DataRowView dane = (DataRowView)wiersz.DataBoundItem;

            Assert.Equal(Color.LightGreen, wiersz.Cells["colTURBONO"].Style.BackColor);
            Assert.Contains("2990.00", wiersz.Cells["colTURBONO"].ToolTipText);
            Assert.Equal(Color.Red, wiersz.Cells["colZAMIENNIK"].Style.BackColor);
            Assert.Equal("Нет в наличии.", wiersz.Cells["colZAMIENNIK2"].ToolTipText);
            // "brak" is the value expected in the price columns of parts that get no price.
            Assert.Equal(new object[] { "2990.00", "brak", "brak", "195.00", "brak", "brak", "1390.00", "brak" },
                new[] { "colTURBONOCena", "colZAMIENNIKCena", "colZAMIENNIK2Cena", "zestawCena", "koloKompresjiCena", "wirnikCena", "rdzenCena", "zaworCena" }
                    .Select(c => dane[c]));
        }

        [Fact]
        public void ZlyPodpisIBrakSerweraZostawiajaWartosciIZwalniajaZdarzenia()
        {
            ManualResetEvent zdarzenie = new ManualResetEvent(false);
            // With "zly" in place of the signature, the shop's HMAC check fails and it replies
            // with an empty body. Wartosc must then keep "poprzednia".
            SprawdzStan zlyPodpis = new SprawdzStan(zdarzenie)
            {
                Wartosc = "poprzednia", Kolumna = 4, PartNo = "RK-1749",
                BaseURI = "http://shop.example", ApiURI = "/PowerFinder/pfdias.php?kod={0}&k={1}&t=zly"
            };
            ThreadPool.QueueUserWorkItem(zlyPodpis.ThreadPoolCallback, 0);
            // Each wait is bounded at 10 seconds. False means the worker never set its event.
            Assert.True(zdarzenie.WaitOne(10000));
            Assert.Equal("poprzednia", zlyPodpis.Wartosc);

            IWebProxy sklep = WebRequest.DefaultWebProxy;
            // The proxy now points at a port that WolnyPort opened and closed again, so the shop
            // is not behind it and the requests fail.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Katalog.WolnyPort());
            try
            {
                ManualResetEvent[] zdarzenia = { new ManualResetEvent(false), new ManualResetEvent(false) };
                SprawdzanieStanow stan = new SprawdzanieStanow(zdarzenia[0]) { Kolumna = 1, Klucz = "717858-5009S" };
                SprawdzStan czesc = new SprawdzStan(zdarzenia[1]) { Kolumna = 4, PartNo = "RK-1749", BaseURI = "http://shop.example", ApiURI = "/PowerFinder/pfdias.php?kod={0}&k={1}&t={2}" };
                ThreadPool.QueueUserWorkItem(stan.ThreadPoolCallback, 0);
                ThreadPool.QueueUserWorkItem(czesc.ThreadPoolCallback, 1);
                Assert.True(zdarzenia[0].WaitOne(10000));
                Assert.True(zdarzenia[1].WaitOne(10000));
                Assert.Null(stan.NazwaKolumny);
                Assert.Null(czesc.Wartosc);
            }
            finally
            {
                // Restored in finally because later tests on the shared fixture must reach the
                // shop again.
                WebRequest.DefaultWebProxy = sklep;
            }
        }
    }
}
