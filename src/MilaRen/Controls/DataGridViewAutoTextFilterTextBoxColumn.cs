/*
 * Provides a text-box grid column whose header is a DataGridViewTextFilterColumnHeaderCell,
 * exposing two of that cell's settings in the designer and a static way to clear the filter on a
 * whole grid.
 */
namespace MilaRen.Controls
{
    public class DataGridViewAutoTextFilterTextBoxColumn : System.Windows.Forms.DataGridViewTextBoxColumn
    {
        public DataGridViewAutoTextFilterTextBoxColumn() : base()
        {
            // Both the default type and the current cell are set so the header is the filter cell
            // type that the casts below rely on; if HeaderCell is replaced with another type,
            // those properties throw InvalidCastException.
            DefaultHeaderCellType = typeof(DataGridViewTextFilterColumnHeaderCell);
            HeaderCell = new DataGridViewTextFilterColumnHeaderCell();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("DataGridViewEx")]
        public DataGridViewTextFilterColumnHeaderCell.DataGridViewHeaderRowOrder _DataGridViewHeaderRowOrder
        {
            get { return ((DataGridViewTextFilterColumnHeaderCell)HeaderCell)._DataGridViewHeaderRowOrder; }
            set { ((DataGridViewTextFilterColumnHeaderCell)HeaderCell)._DataGridViewHeaderRowOrder = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("DataGridViewEx")]
        public System.Drawing.Color TextBoxBackColor
        {
            get { return ((DataGridViewTextFilterColumnHeaderCell)HeaderCell).TextBoxBackColor; }
            set { ((DataGridViewTextFilterColumnHeaderCell)HeaderCell).TextBoxBackColor = value; }
        }

        public static void RemoveFilter(System.Windows.Forms.DataGridView dataGridView)
        {
            DataGridViewTextFilterColumnHeaderCell.RemoveFilter(dataGridView);
        }
    }
}
