/*
 * A column header cell that shows a text box for typing a substring filter over the grid's bound
 * list. A mouse press on the header places one shared text box over the cell. Each key release
 * stores the typed text for that grid and column, then rebuilds the list's Filter string by
 * joining one LIKE clause per column with AND; pressing Return clears every filter of the grid
 * instead. Losing focus or scrolling horizontally hides the box, and Paint draws a text-box look
 * with the stored text, so a filter stays visible afterwards. The cell hooks the grid's scroll and
 * mouse-down events only while it is attached to that grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
namespace MilaRen.Controls
{
    public class DataGridViewTextFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        //create text box
        static MyTextBox textBox = new MyTextBox();
        /// <summary>
        /// Tracks whether the shared text box held text at the last key release. Paint reads it
        /// only in the branch without visual styles.
        /// </summary>
        private bool filtered = false;
        private string currentColumnFilter = string.Empty;
        /// <summary>
        /// Chooses the layout in both ShowTextBox and Paint: Top places the filter box over the
        /// header cell itself, Bottom places it below the header content.
        /// </summary>
        public enum DataGridViewHeaderRowOrder
        {
            Top,
            Bottom
        };

        private DataGridViewHeaderRowOrder DataGridViewHeaderRowOrderValue;

        //create filter, one for each grid, so grids with the same property names keep their own
        static System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, Dictionary<string, string>> filtersOfGrids = new System.Runtime.CompilerServices.ConditionalWeakTable<DataGridView, Dictionary<string, string>>();
        /// <summary>
        /// Looks up the filter texts of the grid the cell is attached to, keyed by
        /// DataPropertyName, and creates an empty dictionary on first use. GetOrCreateValue throws
        /// on a null key, so callers need the cell to be attached.
        /// </summary>
        private Dictionary<string, string> filters { get { return filtersOfGrids.GetOrCreateValue(this.DataGridView); } }
        private Color textBoxBackColorValue = Color.Empty;

        public Color TextBoxBackColor
        {
            get
            {
                return this.textBoxBackColorValue;
            }
            set
            {
                this.textBoxBackColorValue = value;
            }
        }

        public DataGridViewHeaderRowOrder _DataGridViewHeaderRowOrder
        {
            get
            {
                return this.DataGridViewHeaderRowOrderValue;
            }
            set
            {
                this.DataGridViewHeaderRowOrderValue = value;
            }
        }


        public DataGridViewTextFilterColumnHeaderCell()
        { }


        /// <summary>
        /// Copies the common header cell properties, so this can stand in for an existing header
        /// cell; Clone uses it too. The filter state fields (filtered, aktualnyFiltrKolumny,
        /// kolumnaJestFiltrowana) are not copied.
        /// </summary>
        public DataGridViewTextFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            this.ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            this.ErrorText = oldHeaderCell.ErrorText;
            this.Tag = oldHeaderCell.Tag;
            this.ToolTipText = oldHeaderCell.ToolTipText;
            this.Value = oldHeaderCell.Value;
            this.ValueType = oldHeaderCell.ValueType;
            if (oldHeaderCell.HasStyle)
            {
                this.Style = oldHeaderCell.Style;
            }
            DataGridViewTextFilterColumnHeaderCell textFilterHeaderCell
                = oldHeaderCell as DataGridViewTextFilterColumnHeaderCell;
            // The colour and row order exist only on this type, so they are copied only when the
            // old cell is one of these.
            if (textFilterHeaderCell != null)
            {
                this.TextBoxBackColor
                    = textFilterHeaderCell.TextBoxBackColor;
                this._DataGridViewHeaderRowOrder
                    = textFilterHeaderCell._DataGridViewHeaderRowOrder;
            }
        }

        public override object Clone()
        {
            return new DataGridViewTextFilterColumnHeaderCell(this);
        }

        //the grid whose events this cell handles
        private DataGridView handledDataGridView;

        protected override void OnDataGridViewChanged()
        {
            // The old grid's events are let go first. The cell is detached from its grid when
            // DataGridView is null, and there is nothing to subscribe to.
            if (this.handledDataGridView != null) { UnhandleDataGridViewEvents(); }
            if (this.DataGridView != null) { HandleDataGridViewEvents(); }
            base.OnDataGridViewChanged();
        }

        /// <summary>
        /// Remembers the grid in handledDataGridView so the same handlers can later be removed from
        /// it, even after DataGridView already points elsewhere.
        /// </summary>
        private void HandleDataGridViewEvents()
        {
            this.handledDataGridView = this.DataGridView;
            this.DataGridView.Scroll += DataGridView_Scroll;
            this.DataGridView.MouseDown += DataGridView_MouseDown;
        }

        private void UnhandleDataGridViewEvents()
        {
            this.handledDataGridView.Scroll -= DataGridView_Scroll;
            this.handledDataGridView.MouseDown -= DataGridView_MouseDown;
            this.handledDataGridView = null;
        }

        /// <summary>
        /// Mono's grid does not hand a mouse down on a column header on to the header cell, so the
        /// cell takes it from the grid there.
        /// </summary>
        void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Type.GetType returns null for this type name outside Mono, so on other runtimes the
            // grid's own header-cell routing is left alone.
            if (Type.GetType("Mono.Runtime") == null) { return; }
            DataGridView.HitTestInfo hit = this.DataGridView.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex == this.ColumnIndex)
            {
                Rectangle rect = this.DataGridView.GetCellDisplayRectangle(hit.ColumnIndex, -1, false);
                // The grid reports client coordinates, and the header row index is -1. Subtracting
                // the header's display origin gives cell-relative coordinates, which is what
                // OnMouseDown's edge test expects.
                OnMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, -1, e.X - rect.X, e.Y - rect.Y, e));
            }
        }

        void DataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            // A horizontal scroll moves the header, so the text box would no longer sit over its
            // column; it is hidden instead.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                HideTextBox();
            }
        }


        /// <summary>
        /// Remove the filter from DataGridView
        /// </summary>
        public static void RemoveFilter(DataGridView dataGridView)
        {
            if (dataGridView == null)
            {
                throw new ArgumentNullException("dataGridView");
            }
            // Only a BindingSource with filtering support is accepted here. UpdateFilter, by
            // contrast, uses the DataSource through IBindingListView, which BindingSource
            // implements.
            BindingSource bindingSource = dataGridView.DataSource as BindingSource;

            if (bindingSource == null || bindingSource.DataSource == null || !bindingSource.SupportsFiltering)
            {
                throw new ArgumentException("The DataSource property of the specified DataGridView is not set to a BindingSource with a SupportsFiltering property value of true.");
            }

            // 
            //check if user is currenlty editing data
            //if so, we would throw an error
            //thats why we have to set Current cell to nothing
            //        
            if ((dataGridView.CurrentRow != null) && (dataGridView.CurrentRow.IsNewRow == true))
            {
                dataGridView.CurrentCell = null;

            }

            //clear filter text - user might call this method manually
            DataGridViewTextFilterColumnHeaderCell.textBox.Text = string.Empty;


            //clear local variable
            filtersOfGrids.GetOrCreateValue(dataGridView).Clear();

            //clear bidning source filter
            bindingSource.Filter = null;
        }

        /// <summary>
        /// Restores a column's saved text into the shared text box before it is shown. With no
        /// saved entry, the box keeps its current text, which textBox_LostFocus has emptied.
        /// </summary>
        private void PopulateFilters()
        {
            if (this.DataGridView == null) { return; }

            if (filters.Count > 0)
            {
                if (filters.ContainsKey(this.OwningColumn.DataPropertyName))
                {
                    textBox.Text = filters[this.OwningColumn.DataPropertyName];
                }
            }
        }

        /// <summary>
        /// With czyFiltrowac false, this clears every column's text for the grid and sets an empty
        /// filter. Otherwise it saves the text for this column and swaps this cell's old LIKE
        /// clause in the list filter for a new one. Only this cell's own clause is removed, so
        /// clauses added by other columns stay.
        /// </summary>
        private void UpdateFilter(bool czyFiltrowac)
        {
            //wyczysc filtry
            if (czyFiltrowac==false)
            {
                textBox.Text = string.Empty;
                filters.Clear();
                var bindingList = this.DataGridView.DataSource as IBindingListView;
                bindingList.Filter = string.Empty;
                filtered = false;
                this.DataGridView.Focus();
                return;
            }

            //add filter to collection
            string dataFilterExpression = textBox.Text;

            // The dictionary keeps the raw text, not the clause, so PopulateFilters and Paint can
            // show it as typed.
            if (filters.ContainsKey(this.OwningColumn.DataPropertyName))
            {
                filters[this.OwningColumn.DataPropertyName] = dataFilterExpression;
            }
            else
            {
                filters.Add(this.OwningColumn.DataPropertyName, dataFilterExpression);
            }

            
            var bindingSource = this.DataGridView.DataSource as IBindingListView;
            string filterParam;

            if (string.IsNullOrEmpty(dataFilterExpression))
            {
                // An empty text drops only this column's clause. For example, "[A] LIKE '%x%' AND
                // [B] LIKE '%y%'" becomes "[A] LIKE '%x%'" when this cell owns the B clause.
                bindingSource.Filter = UsunAktualnaKolumneZFiltra(bindingSource.Filter);
                filtered = false;
                kolumnaJestFiltrowana = false;
                aktualnyFiltrKolumny = string.Empty;
                return;
            }
            else
            {
                filterParam = UsunAktualnaKolumneZFiltra(bindingSource.Filter);
                // For DataPropertyName "Name" and text "a'b%", EscapeLikeValue gives "a'b[%]", and
                // doubling the quote gives the clause "[Name] LIKE '%a''b[%]%'".
                dataFilterExpression = String.Format("[{0}] LIKE '%{1}%'", this.OwningColumn.DataPropertyName, EscapeLikeValue(dataFilterExpression).Replace("'", "''"));
                if (string.IsNullOrEmpty(filterParam))
                {
                    filterParam += dataFilterExpression;
                }
                else
                {
                    filterParam = filterParam + " AND " + dataFilterExpression;
                }
            }
            
            // The scroll offset is captured before the filter changes and restored after it, so
            // the grid keeps its horizontal position.
            int horizontalScrollingOffset = this.DataGridView.HorizontalScrollingOffset;

            // The flag is set before the filter so the next call of UsunAktualnaKolumneZFiltra
            // finds this clause to remove. aktualnyFiltrKolumny then records the exact clause text
            // that was added.
            kolumnaJestFiltrowana = true;
            bindingSource.Filter = filterParam;
            aktualnyFiltrKolumny = dataFilterExpression;
            this.DataGridView.HorizontalScrollingOffset = horizontalScrollingOffset;

        }

        /// <summary>
        /// Wraps each of the characters [ ] * % in square brackets, so they match literally inside
        /// the LIKE pattern; for example "50%" becomes "50[%]". Quotes are left for the caller to
        /// double.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    escaped.Append('[').Append(c).Append(']');
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        
        /// <summary>
        /// The empty body means the base class's mouse-enter handling does not run for this cell.
        /// </summary>
        protected override void OnMouseEnter(int rowIndex)
        {
        }

        private void SetTextBoxBounds(Rectangle cellBounds)
        {
            
        }



        /// <summary>
        /// Shows the filter box over the header's display rectangle. For a column whose Resizable
        /// is True, a press too near an edge returns early instead.
        /// </summary>
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle rect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            if (this.OwningColumn.Resizable == DataGridViewTriState.True)
            {
                // With a width of 100, e.X of 97 gives 100 - 97 = 3, which is below 6, so it
                // returns; e.X of 3 returns too. The right-edge test applies only in left-to-right
                // layout, while the left-edge test always applies.
                if (((this.DataGridView.RightToLeft == RightToLeft.No) && (rect.Width - e.X) < 6) || e.X < 6)
                {
                    return;
                }
            }
            ShowTextBox(rect);
        }

        /// <summary>
        /// Handlers are added on every show and removed in HideTextBox, so the shared box only
        /// reports to the cell currently showing it.
        /// </summary>
        private void HandleTextBoxEvents()
        {
            textBox.LostFocus += textBox_LostFocus;
            textBox.KeyUp += textBox_KeyUp;
        }

        private void DrawFilterIcon()
        {

        }

        /// <summary>
        /// Keeps filtered in step with whether the box has text. Any key except Return then
        /// re-applies the filter at once, so the list narrows while typing; Return clears all
        /// filters of the grid.
        /// </summary>
        void textBox_KeyUp(object sender, KeyEventArgs e)
        {
        if (!filtered && textBox.Text.Length > 0)
            {
                filtered = true;
            }
            else
            {
                if (filtered && textBox.Text.Length == 0)
                {
                    filtered = false;
                }
            }
            bool filtrujDalej = true;
            if (e.KeyCode == Keys.Return)
            {
                filtrujDalej = false;
            }
            UpdateFilter(filtrujDalej);
        }

        void textBox_LostFocus(object sender, EventArgs e)
        {
            // Only the box text is emptied, not the dictionary or the list filter, so the filter
            // stays applied and PopulateFilters restores the text the next time the box is shown.
            textBox.Text = string.Empty;
            HideTextBox();
        }

        private void HideTextBox()
        {
            textBox.Visible = false;
            UnhandleTextBoxEvents();
            // Removing the box from the grid's controls lets another cell or grid add it later,
            // since a control has only one parent.
            this.DataGridView.Controls.Remove(textBox);
        }

        private void UnhandleTextBoxEvents()
        {
            textBox.LostFocus -= textBox_LostFocus;
            textBox.KeyUp -= textBox_KeyUp;
        }

        private void ShowTextBox(Rectangle cellBounds)
        {

            // This uses the same step as RemoveFilter: a current new row is left before the box
            // takes focus.
            if ((this.DataGridView.CurrentRow != null) && (this.DataGridView.CurrentRow.IsNewRow == true))
            {
                this.DataGridView.CurrentCell = null;

            }


            PopulateFilters();


            HandleTextBoxEvents();


            //default = top
            if (this.DataGridViewHeaderRowOrderValue == DataGridViewHeaderRowOrder.Top)
            {
                textBox.Bounds = new Rectangle(new Point(cellBounds.X, cellBounds.Y), new Size(cellBounds.Width, cellBounds.Height));
            }
            else
            {
                // For Bottom, Y is the text box's current height rather than a value taken from
                // the cell, while X, width and height come from the cell.
                textBox.Bounds = new Rectangle(cellBounds.X, textBox.Height, cellBounds.Width, cellBounds.Height);
            }

            textBox.BackColor = this.textBoxBackColorValue;
            textBox.Visible = true;
            this.DataGridView.Controls.Add(textBox);
            textBox.Focus();
            //put the cursor at the end of the text
            textBox.Select(textBox.Text.Length, 0);
        }

        /// <summary>
        /// This is the clause this cell last put into the list filter, together with whether it is
        /// still counted as present. UsunAktualnaKolumneZFiltra uses both to take the clause out
        /// again.
        /// </summary>
        string aktualnyFiltrKolumny = string.Empty;
        bool kolumnaJestFiltrowana = false;

        /// <summary>
        /// Returns the filter without this cell's clause. If the clause is found after the start, "
        /// AND " plus the clause is removed; if it leads a longer filter, the clause plus " AND "
        /// is removed; if it is the whole filter, an empty string results. For example, with the
        /// clause "[B] LIKE '%y%'", the filter "[B] LIKE '%y%' AND [C] LIKE '%z%'" becomes "[C]
        /// LIKE '%z%'".
        /// </summary>
        string UsunAktualnaKolumneZFiltra(string filtr)
        {
            //puste i  null
            {
                if (string.IsNullOrEmpty(filtr)) {return string.Empty;}
            }

            //nie trzeba usunac, bo filtr nie istnieje
            {
                if (kolumnaJestFiltrowana == false || !filtr.Contains(aktualnyFiltrKolumny)) { return filtr; }
            }

            //istnieje juz w filtrze
            {
                if (filtr.IndexOf(aktualnyFiltrKolumny)>0) { return filtr.Replace(" AND " + aktualnyFiltrKolumny,string.Empty);}
            }


            //byl tylko jeden filtr - na aktualnej kolumnie
            {
                if (filtr.Length > aktualnyFiltrKolumny.Length) {return filtr.Replace(aktualnyFiltrKolumny+ " AND ", string.Empty); }
            }

            return string.Empty;
        }
        /// <summary>
        /// Paint text filter on current cell.
        /// </summary>


        protected override void Paint(Graphics graphics,
                                        Rectangle clipBounds,
                                        Rectangle cellBounds,
                                        int rowIndex,
                                        DataGridViewElementStates dataGridViewElementState,
                                        object value,
                                        object formattedValue,
                                        string errorText,
                                        DataGridViewCellStyle cellStyle,
                                        DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                        DataGridViewPaintParts paintParts)
        {

            // rect keeps the original cell bounds, while cellBounds is changed below before being
            // handed to base.Paint. The header content is therefore drawn in a 27-pixel-high band
            // placed apart from the filter box area.
            Font font = SystemFonts.DefaultFont;
            Rectangle rect = cellBounds;
            Rectangle textboxPosition = new Rectangle();
            Rectangle textPosition = new Rectangle();
            cellBounds.Height = 27;
            //default = top
            if (this.DataGridViewHeaderRowOrderValue == DataGridViewHeaderRowOrder.Top)
            {
                // For Top, the base header is painted from y 20 downward, while the filter box is
                // drawn at the original top, rect.Y, with the shared text box's height.
                cellBounds.Y = 20;
                textboxPosition.Location = new Point(rect.X, rect.Y);
                textboxPosition.Size = new Size(rect.Width, textBox.Height);

                textPosition.Location = new
                   Point(textboxPosition.X, textboxPosition.Y + 2);
                textPosition.Size = new Size(rect.Width, textBox.Height);
            }
            else
            {
                //bottom
                textboxPosition = new Rectangle(cellBounds.X - 1, cellBounds.Bottom - 1, cellBounds.Width + 1, textBox.Height);

                textPosition.Location = new Point(textboxPosition.X, textboxPosition.Y + 4);
                textPosition.Size = new Size(textBox.Width, textBox.Height);
            }



            base.Paint(graphics, clipBounds, cellBounds,
                rowIndex, dataGridViewElementState, value,
                 formattedValue, errorText, cellStyle,
                  advancedBorderStyle, paintParts);

            string text = "";

            // The text comes from the grid's dictionary, so a column's filter still shows after
            // its text box is hidden.
            if (filters.ContainsKey(this.OwningColumn.DataPropertyName))
            {
                text = filters[this.OwningColumn.DataPropertyName];
            }

            //for textBox
            if (rowIndex == -1)
            {
                // With visual styles, the stored text is drawn whatever filtered holds; the plain
                // drawing below shows the text only while filtered is true.
                if (Application.RenderWithVisualStyles)
                {//with visual- style
                    TextBoxRenderer.DrawTextBox(graphics,
                    textboxPosition, text, font,
                          textPosition, System.Windows.Forms.VisualStyles.TextBoxState.Normal);
                }
                else
                {//classical way
                    graphics.FillRectangle(Brushes.White, textboxPosition);
                    graphics.DrawRectangle(SystemPens.ControlText, textboxPosition);

                    if (filtered)
                    {
                        graphics.DrawString(text, font, Brushes.Black, textPosition);
                    }

                }
            }
           
        }

    }

}
