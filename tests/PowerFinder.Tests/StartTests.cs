/*
 * Checks the start of the program on the fixture's catalogue. The table must have Russian captions
 * and all eight price columns, and both the record count and the table must hold 6 rows. The grid
 * must show the same turbo numbers as the table. A second test points the connection at a database
 * file that does not exist and expects LiczbaRekordow to give 0 after showing an error window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerFinder.Tests
{
    [Collection("Katalog")]
    public class StartTests
    {
        private readonly Katalog katalog;

        public StartTests(Katalog katalog)
        {
            this.katalog = katalog;
        }

        [Fact]
        public void KatalogLadujeSieIOknoPokazujeJegoWiersze()
        {
            Assert.True(katalog.Zainicjowany);
            Assert.Equal("№ Турбокомп", Helper.programGlobalTable.Columns["turbonoName"].Caption);
            Assert.Equal("Колесо компрессора", Helper.programGlobalTable.Columns["koloKompresjiName"].Caption);
            foreach (string cena in new[] { "colTURBONOCena", "colZAMIENNIKCena", "colZAMIENNIK2Cena", "zestawCena", "koloKompresjiCena", "wirnikCena", "rdzenCena", "zaworCena" })
                Assert.True(Helper.programGlobalTable.Columns.Contains(cena), cena);
            Assert.Equal(6, Helper.LiczbaRekordow());
            Assert.Equal(6, Helper.programGlobalTable.Rows.Count);

            Assert.Equal("Производитель", katalog.Siatka.Columns["colPRODUCENT"].HeaderText);
            // Both lists are sorted so that grid order and table order do not matter.
            string[] wSiatce = katalog.Siatka.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colTURBONO"].Value).OrderBy(s => s).ToArray();
            string[] wBazie = Helper.programGlobalTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["turbonoName"]).OrderBy(s => s).ToArray();
            Assert.Equal(wBazie, wSiatce);
        }

        [Fact]
        public void BezBazyLiczbaRekordowPokazujeBladIDajeZero()
        {
            string polaczenie = Helper.turboConn;
            Helper.turboConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".mdb");
            // The error window is matched by an empty title and closed by the timer, so its modal
            // loop returns.
            Katalog.GdyOtwarte("", okno => okno.Close());
            try
            {
                Assert.Equal(0, Helper.LiczbaRekordow());
            }
            finally
            {
                // Restored in finally so the other tests on the shared fixture still reach the
                // real catalogue.
                Helper.turboConn = polaczenie;
            }
        }
    }
}
