/*
 * Tests the grid's header text filters by pressing on a column header through the grid's own
 * message handler, typing into the one text box that appears and raising its key-up by reflection,
 * then checking which producers remain and the filter string on Helper.turboBindingSource. Every
 * test runs on the window and grid of the shared "Katalog" fixture, so each test starts from
 * whatever rows the previous one left. Dispose clears the filters after each test, which keeps the
 * tests independent of their order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PowerFinder.Tests
{
    [Collection("Katalog")]
    public class FiltrTests : IDisposable
    {
        private readonly Katalog katalog;

        public FiltrTests(Katalog katalog)
        {
            this.katalog = katalog;
        }

        public void Dispose()
        {
            // Without this, a filter typed in one test would still narrow the shared grid in the
            // next test.
            MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn.RemoveFilter(katalog.Siatka);
        }

        /// <summary>
        /// A mouse down on the column's header, away from its edges, then keys typed in the box it shows.
        /// </summary>
        private void Wpisz(string kolumna, string tekst, Keys klawisz = Keys.A)
        {
            TextBox pole = Kliknij(kolumna);
            pole.Text = tekst;
            // OnKeyUp is protected, so it is called by reflection to run the box's key handling as
            // if a key were released. Keys.A is the default ordinary key; Keys.Return takes the
            // clearing path.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pole, new object[] { new KeyEventArgs(klawisz) });
        }

        private TextBox Kliknij(string kolumna)
        {
            System.Drawing.Rectangle naglowek = katalog.Siatka.GetCellDisplayRectangle(katalog.Siatka.Columns[kolumna].Index, -1, false);
            // Presses and releases at the header's horizontal centre, 10 pixels below its top,
            // away from the column edges as the summary requires.
            katalog.Mysz(0x0201, naglowek.X + naglowek.Width / 2, naglowek.Y + 10);
            katalog.Mysz(0x0202, naglowek.X + naglowek.Width / 2, naglowek.Y + 10);
            // Single fails on zero boxes or on more than one, so repeated clicks must reuse the
            // same box.
            TextBox pole = katalog.Siatka.Controls.OfType<MilaRen.Controls.MyTextBox>().Single();
            Assert.True(pole.Visible);
            return pole;
        }

        private string[] Producenci()
        {
            // Sorting the values makes the comparison independent of the grid's row order.
            return katalog.Siatka.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["colPRODUCENT"].Value).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void PisanieFiltrujeKolejnaKolumnaZawezaAZmianaTekstuZastepujeWarunek()
        {
            // "o" keeps Ford and Volvo. "II" on the model then leaves Ford. Typing "Re" on the
            // producer replaces that column's "o" condition instead of adding a second one, which
            // leaves Renault.
            Wpisz("colPRODUCENT", "o");
            Assert.Equal(new[] { "Ford", "Volvo" }, Producenci());
            Wpisz("colMODEL", "II");
            Assert.Equal(new[] { "Ford" }, Producenci());
            Wpisz("colPRODUCENT", "Re");
            Assert.Equal(new[] { "Renault" }, Producenci());
            // The rewritten producer condition now sits after the model condition, and the
            // conditions are joined with AND.
            Assert.Equal("[modelName] LIKE '%II%' AND [producentName] LIKE '%Re%'", Helper.turboBindingSource.Filter);
            // Empty text removes only that column's condition.
            Wpisz("colMODEL", "");
            Assert.Equal("[producentName] LIKE '%Re%'", Helper.turboBindingSource.Filter);
        }

        [Fact]
        public void EnterIPrzyciskCzyszczaFiltr()
        {
            Wpisz("colPRODUCENT", "Ford");
            // Enter in the box is expected to drop the filter, so all 6 rows return.
            Wpisz("colPRODUCENT", "Ford", Keys.Return);
            Assert.Equal(6, katalog.Siatka.Rows.Count);

            // After Enter the next filters join as before.
            Wpisz("colFUEL", "Д");
            Wpisz("colPRODUCENT", "Fo");
            Assert.Equal(new[] { "Ford" }, Producenci());
            Assert.Equal("[fuelName] LIKE '%Д%' AND [producentName] LIKE '%Fo%'", Helper.turboBindingSource.Filter);

            // Pasek returns null when no toolbar item has this text, in which case PerformClick
            // throws and the test fails.
            katalog.Pasek("Сбросить фильтр").PerformClick();
            Assert.Equal(6, katalog.Siatka.Rows.Count);
        }

        [Fact]
        public void DrugaSiatkaMaWlasneFiltry()
        {
            Wpisz("colPRODUCENT", "o");
            // This second grid has its own column bound to the same field, over a copy of the
            // table.
            DataGridView druga = new DataGridView { AutoGenerateColumns = false };
            druga.Columns.Add(new MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn { DataPropertyName = "producentName" });
            druga.DataSource = new BindingSource { DataSource = Helper.programGlobalTable.Copy() };
            using (Form okno = new Form())
            {
                okno.Controls.Add(druga);
                okno.Show();
                // Removing filters on the second grid must leave the first grid's filter intact,
                // so its box still shows "o".
                MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn.RemoveFilter(druga);
                Assert.Equal("o", Kliknij("colPRODUCENT").Text);
            }
        }

        [Fact]
        public void ProcentICudzyslowFiltrujaDoslownie()
        {
            // If "%" or quotes were passed unescaped into LIKE, they would match every row or
            // break the expression. The test expects a single producer for each.
            Wpisz("colDESC", "%");
            Assert.Equal(new[] { "Fiat" }, Producenci());
            Wpisz("colDESC", "'EGR'");
            Assert.Equal(new[] { "Ford" }, Producenci());
        }
    }
}
