/*
 * Checks two parts of the main window. A right click on a cell of the current row adds the part
 * and its price to the basket table Helper.ds.Tables[0] and updates the toolbar counter. The
 * customer-data window keeps what was typed only when it is closed with its own button. Modal
 * windows block the test thread, so each handler is registered through Katalog.GdyOtwarte before
 * the click that opens the window.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PowerFinder.Tests
{
    [Collection("Katalog")]
    public class KoszykTests
    {
        private readonly Katalog katalog;

        public KoszykTests(Katalog katalog)
        {
            this.katalog = katalog;
        }

        private void PrawyKlik(DataGridViewRow wiersz, string kolumna)
        {
            Rectangle komorka = katalog.Siatka.GetCellDisplayRectangle(katalog.Siatka.Columns[kolumna].Index, wiersz.Index, false);
            // Sends a press and a release 5 pixels inside the cell's top-left corner, which
            // together make the right click.
            katalog.Mysz(0x0204, komorka.X + 5, komorka.Y + 5);
            katalog.Mysz(0x0205, komorka.X + 5, komorka.Y + 5);
        }

        private static void ZamknijPotwierdzenie()
        {
            // Registered before the click because the confirmation is modal. Its timer ticks
            // inside the modal loop and presses the first button it finds.
            Katalog.GdyOtwarte("корзина", okno => okno.Controls.OfType<Button>().First().PerformClick());
        }

        [Fact]
        public void PrawyKlikDodajeCzescZCenaDoKoszyka()
        {
            DataGridViewRow wiersz = katalog.Wybierz("717858-5009S");
            int przed = Helper.ds.Tables[0].Rows.Count;

            ZamknijPotwierdzenie();
            PrawyKlik(wiersz, "colTURBONO");
            // The added row is expected at index przed, right after the rows that were already
            // there.
            DataRow dodany = Helper.ds.Tables[0].Rows[przed];
            Assert.Equal("№ Турбокомп - 717858-5009S", dodany["Twr_Opis"]);
            Assert.Equal("2450.00", dodany["Twr_Wartosc"]);
            Assert.NotNull(katalog.Pasek("Корзина: " + (przed + 1)));

            // For this row, right clicks on the replacement and producer cells must not add rows.
            // The count stays at przed + 1.
            PrawyKlik(wiersz, "colZAMIENNIK");
            PrawyKlik(wiersz, "colPRODUCENT");
            Assert.Equal(przed + 1, Helper.ds.Tables[0].Rows.Count);
        }

        [Fact]
        public void DanePokupatelaZapisujeTylkoPrzycisk()
        {
            ToolStripItem dane = katalog.Pasek("Данные покупателя");
            // A fresh Guid makes the name different on every run, so values left by an earlier run
            // cannot satisfy the checks.
            string nazwa = "Turbo " + System.Guid.NewGuid();

            Katalog.GdyOtwarte("Данные покупателя", okno =>
            {
                okno.Controls["nazwaText"].Text = nazwa;
                okno.Controls["telKontaktText"].Text = "+7 495 000";
                ((Button)okno.Controls["zamknijButton"]).PerformClick();
            });
            dane.PerformClick();

            string[] widziane = null;
            // The second opening records what the window shows, then changes the name and closes
            // without the button.
            Katalog.GdyOtwarte("Данные покупателя", okno =>
            {
                widziane = new[] { okno.Controls["nazwaText"].Text, okno.Controls["telKontaktText"].Text };
                okno.Controls["nazwaText"].Text = "nie zapisane";
                okno.Close();
            });
            dane.PerformClick();
            Assert.Equal(new[] { nazwa, "+7 495 000" }, widziane);

            // The third opening must still show the saved name, not "nie zapisane".
            Katalog.GdyOtwarte("Данные покупателя", okno =>
            {
                widziane = new[] { okno.Controls["nazwaText"].Text };
                okno.Close();
            });
            dane.PerformClick();
            Assert.Equal(new[] { nazwa }, widziane);
        }
    }
}
