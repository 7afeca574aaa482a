using System.Windows.Forms;

namespace PowerFinder
{
    public partial class EkranPowitalnyForm : Form
    {
        public EkranPowitalnyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No message loop runs while the data loads, so the label is repainted at once.
        /// </summary>
        public void PokazEtap(string etap)
        {
            etapLabel.Text = etap;
            etapLabel.Refresh();
        }

        /// <summary>
        /// The user cannot close the splash while the data loads.
        /// </summary>
        private void EkranPowitalnyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }

        /// <summary>
        /// Detaches the closing guard so that Program can close the splash.
        /// </summary>
        public void UnhandleFormEvents()
        {
            this.FormClosing -= new FormClosingEventHandler(this.EkranPowitalnyForm_FormClosing);
        }
    }
}
