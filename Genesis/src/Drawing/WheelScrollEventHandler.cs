using System.Windows.Forms;

namespace Genesis.Drawing
{
    /// <summary>
    /// A wheel step of a control: delta is the number of notches turned, positive moving forward.
    /// </summary>
    public delegate void WheelScrollEventHandler(int delta, MouseEventArgs e);
}
