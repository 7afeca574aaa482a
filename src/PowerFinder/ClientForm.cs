using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace PowerFinder
{
    public partial class ClientForm : Form
    {
        /// <summary>
        /// The price columns in the order of NazwyKolumnCeny, numbered from 1.
        /// </summary>
        private static readonly string[] kolumnyCeny = { "colTURBONOCena", "colZAMIENNIKCena", "colZAMIENNIK2Cena", "zestawCena", "koloKompresjiCena", "wirnikCena", "rdzenCena", "zaworCena" };

        public ClientForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the grid to the catalogue, sets the captions and the record count. False after an
        /// error, which has been shown.
        /// </summary>
        public bool Inicjuj()
        {
            try
            {
                dataGridView1.DataSource = Helper.turboBindingSource;
                foreach (DataGridViewColumn kolumna in dataGridView1.Columns)
                    kolumna.HeaderText = Helper.programGlobalTable.Columns[kolumna.DataPropertyName].Caption;
                liczbaRekordowLabel.Text = "Записей: " + Helper.LiczbaRekordow();
                Helper.ds.Tables[0].RowChanged += new DataRowChangeEventHandler(koszyk_RowChanged);
                // WPF does not run under Mono, and its types load only with this method.
                if (Type.GetType("Mono.Runtime") == null)
                    DodajSchemat();
                Helper.turboBindingSource.CurrentChanged += new EventHandler(turboBindingSource_CurrentChanged);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        private void DodajSchemat()
        {
            SchematWPFControl schemat = new SchematWPFControl();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = schemat;
            splitContainer1.Panel2.Controls.Add(host);
            splitContainer1.Panel2Collapsed = false;
            Helper.turboBindingSource.CurrentChanged += delegate { schemat.ZmienRysunek(); };
            schemat.ZmienRysunek();
        }

        /// <summary>
        /// The grid makes its rows anew when it is first shown, so the first row is checked then.
        /// </summary>
        private void ClientForm_Shown(object sender, EventArgs e)
        {
            SprawdzStany();
        }

        /// <summary>
        /// A filter makes the grid build its rows anew after this event, so the check waits until then.
        /// </summary>
        private void turboBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(SprawdzStany));
        }

        /// <summary>
        /// Asks the shop for the stock and price of the current row's turbo, its two replacements
        /// and its five repair parts, and shows the answers in that row.
        /// </summary>
        private void SprawdzStany()
        {
            DataRowView wiersz = Helper.turboBindingSource.Current as DataRowView;
            if (wiersz == null)
                return;
            string[] klucze = { "turbonoName", "zamiennikName", "zamiennik2Name" };
            string[] czesciNazwy = { "zestawName", "koloKompresjiName", "wirnikName", "rdzenName", "zaworName" };
            ManualResetEvent[] zdarzenia = new ManualResetEvent[klucze.Length + czesciNazwy.Length];
            SprawdzanieStanow[] stany = new SprawdzanieStanow[klucze.Length];
            SprawdzStan[] czesci = new SprawdzStan[czesciNazwy.Length];
            for (int i = 0; i < stany.Length; i++)
            {
                zdarzenia[i] = new ManualResetEvent(false);
                stany[i] = new SprawdzanieStanow(zdarzenia[i]) { Kolumna = i + 1, Klucz = wiersz[klucze[i]].ToString() };
                ThreadPool.QueueUserWorkItem(stany[i].ThreadPoolCallback, i);
            }
            for (int i = 0; i < czesci.Length; i++)
            {
                zdarzenia[stany.Length + i] = new ManualResetEvent(false);
                czesci[i] = new SprawdzStan(zdarzenia[stany.Length + i])
                {
                    Kolumna = (int)NazwyKolumnCeny.Zestaw + i,
                    PartNo = wiersz[czesciNazwy[i]].ToString(),
                    BaseURI = Properties.Settings.Default.BaseURI,
                    ApiURI = Properties.Settings.Default.ApiURI
                };
                ThreadPool.QueueUserWorkItem(czesci[i].ThreadPoolCallback, stany.Length + i);
            }
            // WaitHandle.WaitAll on several handles throws on an STA thread, so each is awaited in turn.
            foreach (ManualResetEvent zdarzenie in zdarzenia)
                zdarzenie.WaitOne();

            DataGridViewRow wierszSiatki = dataGridView1.Rows[Helper.turboBindingSource.Position];
            foreach (SprawdzanieStanow stan in stany)
            {
                OpisCzesci opis = stan.OpisCzesci();
                if (string.IsNullOrEmpty(opis.NazwaKolumny))
                    continue;
                DataGridViewCell komorka = wierszSiatki.Cells[opis.NazwaKolumny];
                komorka.Style.BackColor = opis.Kolor;
                komorka.ToolTipText = string.Format(opis.ToolTipText, opis.Wartosc);
                wiersz.Row[opis.NazwaKolumny + "Cena"] = opis.Wartosc;
            }
            foreach (SprawdzStan czesc in czesci)
            {
                OpisCzesci2 opis = czesc.OpisCzesci();
                if (opis.Wartosc != null)
                    wiersz.Row[kolumnyCeny[opis.Kolumna - 1]] = opis.Wartosc;
            }
        }

        /// <summary>
        /// A right click on a turbo or replacement cell with a price puts that part in the basket.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewColumn kolumna = dataGridView1.Columns[e.ColumnIndex];
            if (kolumna != colTURBONO && kolumna != colZAMIENNIK && kolumna != colZAMIENNIK2)
                return;
            DataRowView wiersz = (DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem;
            // Same price rule as the schematic: neither DBNull nor "brak".
            if ((wiersz[kolumna.Name + "Cena"] != DBNull.Value) && (wiersz[kolumna.Name + "Cena"].ToString() != "brak"))
                Helper.DoKoszyka(wiersz.DataView.Table.Columns[kolumna.DataPropertyName].Caption + " - " + wiersz[kolumna.DataPropertyName].ToString(), wiersz[kolumna.Name + "Cena"].ToString());
        }

        private void koszyk_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            koszykLabel.Text = "Корзина: " + Helper.IleWKoszyku();
        }

        private void usunFiltrButton_Click(object sender, EventArgs e)
        {
            MilaRen.Controls.DataGridViewAutoTextFilterTextBoxColumn.RemoveFilter(dataGridView1);
        }

        private void daneButton_Click(object sender, EventArgs e)
        {
            using (DaneForm daneForm = new DaneForm())
                daneForm.ShowDialog(this);
        }
    }
}
