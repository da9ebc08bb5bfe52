using System.Windows.Forms;

namespace Inail.Controls
{
    /// <summary>
    /// The date picker of the pages; they use only what DateTimePicker already has.
    /// </summary>
    public class MyDateTimePicker : DateTimePicker
    {
    }
}
