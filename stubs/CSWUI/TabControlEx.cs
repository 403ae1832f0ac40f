// Stand-in for the host program's tab control (CSW.Controls.TabControlEx) that holds a card's pages:
// a plain tab control; the tab drawing options that the designer code sets are only kept.
using System.Drawing;
using System.Windows.Forms;

namespace CSW.Controls;

public class TabControlEx : TabControl
{
    public TabStyleProvider DisplayStyleProvider { get; } = new TabStyleProvider();
}

public class TabStyleProvider
{
    public Color BorderColor { get; set; }

    public Color BorderColorHot { get; set; }

    public Color BorderColorSelected { get; set; }

    public Color CloserColor { get; set; }

    public bool FocusTrack { get; set; }

    public bool HotTrack { get; set; }

    public ContentAlignment ImageAlign { get; set; }

    public float Opacity { get; set; }

    public int Overlap { get; set; }

    public Point Padding { get; set; }

    public int Radius { get; set; }

    public bool ShowTabCloser { get; set; }

    public Color TextColor { get; set; }

    public Color TextColorDisabled { get; set; }

    public Color TextColorSelected { get; set; }
}
