/*
 * A WPF user control that draws the turbo part diagram for the current row of
 * Helper.turboBindingSource. Each part is a Canvas whose Name serves as a column prefix: hovering
 * highlights it and builds a tooltip from <name>Name and <name>Cena, and it shares one context
 * menu whose "Do koszyka" item adds that part to the basket through Helper.DoKoszyka.
 * wskazywanyTowar remembers the last hovered canvas, and the menu and click handlers read it.
 * ZmienRysunek switches between the VNT layout and the plain schematic, and the buttons move the
 * shared binding position.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Data;
using System.Drawing;

namespace PowerFinder
{
    /// <summary>
    /// Interaction logic for SchematWPFControl.xaml
    /// </summary>
    public partial class SchematWPFControl : UserControl
    {
        public delegate void MyDelegate(string nazwa);
        /// <summary>
        /// Declared for callers to subscribe to a name string, but nothing shown here raises it.
        /// </summary>
        public event MyDelegate MyTextEvent;
        ToolTip toolTip;
        ContextMenu contextMenu;
        MenuItem menuItem;
        /// <summary>
        /// Name of the last canvas the mouse entered, set in Canvas_MouseEnter and read when the
        /// menu opens or is clicked.
        /// </summary>
        string wskazywanyTowar;

        public SchematWPFControl()
        {
            InitializeComponent();
            toolTip = new ToolTip();
            menuItem = new MenuItem();
            menuItem.Header = "Do koszyka";
            menuItem.Click += doKoszyka_Click;
            contextMenu = new ContextMenu();
            contextMenu.Items.Add(menuItem);
            // Binding to the shared source lets the XAML bindings follow the same current row as
            // the rest of the program.
            this.DataContext = Helper.turboBindingSource;
        }

        public void ZmienRysunek()
        {
            DataRowView mojWiersz = Helper.turboBindingSource.Current as DataRowView;
            if (mojWiersz != null)
            {
                // A kolumnatName of exactly "1" selects the VNT layout and the details button; any
                // other value, or an empty value, shows the plain schematic.
                if (mojWiersz["kolumnatName"].ToString() == "1")
                {
                    LayoutVNT.Visibility = Visibility.Visible;
                    LayoutSchemat.Visibility = Visibility.Hidden;
                    szczegolyBtn.Visibility = Visibility.Visible;
                }
                else
                {
                    LayoutVNT.Visibility = Visibility.Hidden;
                    szczegolyBtn.Visibility = Visibility.Hidden;
                    LayoutSchemat.Visibility = Visibility.Visible;
                }
            }
        }
        
        private void contextMenu_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With no rows there is nothing to price, so setting Handled stops the menu from
            // opening.
            if (Helper.turboBindingSource.Count > 0)
            {
                Canvas canvasSender = (Canvas)sender;
                ContextMenu menu = canvasSender.ContextMenu;
                foreach (MenuItem item in menu.Items)
                {
                    if (item.Header as string == "Do koszyka")
                    {
                        DataRowView row = Helper.turboBindingSource.Current as DataRowView;
                        // The item is enabled only when <part>Cena holds a value other than
                        // "brak"; a canvas named "wirnik" checks wirnikCena.
                        if ((row[wskazywanyTowar + "Cena"] != DBNull.Value) && (row[wskazywanyTowar + "Cena"].ToString() != "brak"))
                            item.IsEnabled = true;
                        else
                            item.IsEnabled = false;
                        break;
                    }
                }
            }
            else
                e.Handled = true;
        }

        private void Canvas_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                Canvas canvasSender = (Canvas)sender;
                // Every canvas gets the same menu instance, which is why the click handler has to
                // rely on wskazywanyTowar.
                canvasSender.ContextMenu = contextMenu;
                wskazywanyTowar = canvasSender.Name;
                System.Windows.Media.Effects.DropShadowEffect dse = new System.Windows.Media.Effects.DropShadowEffect();
                // Zero shadow depth with a 20-pixel blur puts an even blue glow around the canvas
                // and no offset shadow.
                dse.ShadowDepth = 0;
                dse.BlurRadius = 20;
                dse.RenderingBias = System.Windows.Media.Effects.RenderingBias.Performance;
                dse.Color = System.Windows.Media.Colors.Blue;
                canvasSender.Effect = dse;

                if (Helper.turboBindingSource.Count > 0)
                    canvasSender.ToolTip = PokazOpisDlaCzesci(wskazywanyTowar);
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.ToString(), "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Canvas_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Canvas canvasSender = (Canvas)sender;
            canvasSender.Effect = null;
        }

        private void czesci_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Builds a new tooltip on each hover; a caption "Rotor" and value "X1" give "Rotor: X1",
        /// and the price text is added after it only when a usable price exists.
        /// </summary>
        private ToolTip PokazOpisDlaCzesci(string nazwaCzesci)
        {
            toolTip = new ToolTip();
            
            try
            {
                DataRowView row = Helper.turboBindingSource.Current as DataRowView;

                toolTip.Content = (row.DataView.Table.Columns[nazwaCzesci + "Name"].Caption + ": ");
                // Content starts as a string, so += joins strings here.
                toolTip.Content += (Helper.PodajWartoscDlaPola(nazwaCzesci + "Name"));

                if ((row[nazwaCzesci + "Cena"] != DBNull.Value) && (row[nazwaCzesci + "Cena"].ToString() != "brak"))
                {
                    string doWyswietlenia = "\n Розничная цена без ндс: ";
                    string cena = Helper.PodajWartoscDlaPola(nazwaCzesci + "Cena");
                    doWyswietlenia += cena + " \n Правая клавиша или добавить в козину.";
                    toolTip.Content += (doWyswietlenia);
                }
            }
            catch (Exception exc)
            {
                System.Windows.MessageBox.Show(exc.ToString(), "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            return toolTip;
        }

        private void doKoszyka_Click(object sender, RoutedEventArgs e)
        {
            DataRowView row = Helper.turboBindingSource.Current as DataRowView;
            // The basket text is "<caption> - <name value>" and the price is the raw text of
            // <part>Cena, for the canvas hovered last.
            Helper.DoKoszyka(row.DataView.Table.Columns[wskazywanyTowar + "Name"].Caption + " - " + row[wskazywanyTowar + "Name"].ToString(), row[wskazywanyTowar + "Cena"].ToString());
        }

        private void moveTop_Click(object sender, RoutedEventArgs e)
        {
                Helper.turboBindingSource.MovePrevious();
        }

        private void moveDown_Click(object sender, RoutedEventArgs e)
        {
            Helper.turboBindingSource.MoveNext();
        }

        private void szczegolyBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the VNT PDF from the Extra folder next to the executable with whatever
                // program the system associates with it; any failure shows a "not found" message.
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\Extra\\Garrett VNT.pdf");
            }
            catch
            {
                System.Windows.MessageBox.Show("Plik nie odnaleziony.", "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
            }        
        }
    }

}
