/*
 * Lets the user view and edit seven customer contact strings kept in application settings. On
 * load, the form copies the stored values into its text boxes. The close button writes them back,
 * saves, and closes. Closing the window any other way leaves the stored values unchanged.
 */
using System;
using System.Windows.Forms;

namespace PowerFinder
{
    public partial class DaneForm : Form
    {
        public DaneForm()
        {
            InitializeComponent();
        }

        private void zamknijButton_Click(object sender, EventArgs e)
        {
            // Each text box maps to one setting, mirroring DaneForm_Load. Save persists the values
            // so the next load shows them.
            PowerFinder.Properties.Settings properties = new PowerFinder.Properties.Settings();
            properties.strKlientNazwa = nazwaText.Text;
            properties.strKlientUlica = ulicaText.Text;
            properties.strKlientKod = kodText.Text;
            properties.strKlientMiasto = miastoText.Text;
            properties.strKlientEmail = emailText.Text;
            properties.strKontakt = kontaktText.Text;
            properties.strKontaktTel = telKontaktText.Text;
            properties.Save();
            Close();
        }

        private void DaneForm_Load(object sender, EventArgs e)
        {
            // Fills the boxes from whatever the settings currently hold.
            PowerFinder.Properties.Settings properties = new PowerFinder.Properties.Settings();
            nazwaText.Text = properties.strKlientNazwa;
            ulicaText.Text = properties.strKlientUlica;
            kodText.Text = properties.strKlientKod;
            miastoText.Text = properties.strKlientMiasto;
            emailText.Text = properties.strKlientEmail;
            kontaktText.Text = properties.strKontakt;
            telKontaktText.Text = properties.strKontaktTel;
        }
    }
}
