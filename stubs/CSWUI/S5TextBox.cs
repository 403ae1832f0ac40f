// Stand-in for the host program's text box (CSW.Controls.S5TextBox): a plain text box with the
// scroll-bar option the designer code sets.
using System.Windows.Forms;

namespace CSW.Controls;

public class S5TextBox : TextBox
{
    public bool ShowVerticalScrollBarOnlyWhenNeeded { get; set; }
}
