/*
 * Text box created hidden, kept out of the tab order, with a single-line border and the system
 * default font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MilaRen.Controls
{
  public class MyTextBox : TextBox
  {
    public void MyBackColor(Color color)
    {
      this.BackColor = color;
    }

    public MyTextBox()
    {
      this.Visible = false;
      this.TabStop = false;

      this.Font = SystemFonts.DefaultFont;
      this.BorderStyle = BorderStyle.FixedSingle;
    }

    /// <summary>
    /// Skips the parent's key preview and raises this box's own key events directly.
    /// </summary>
    protected override bool ProcessKeyMessage(ref Message m)
    {
      return ProcessKeyEventArgs(ref m);
    }
  }
}
