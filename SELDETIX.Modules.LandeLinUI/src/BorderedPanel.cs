using System.Drawing;
using System.Windows.Forms;

namespace SELDETIX.Modules.LandeLinUI;

/// <summary>
/// Směr oddělovací čáry.
/// </summary>
public enum LineStyle
{
    Horizontal
}

/// <summary>
/// Umístění čáry v ploše prvku.
/// </summary>
public enum LineAlignment
{
    Center
}

/// <summary>
/// Oddělovací čára v okně O modulu: vyrytá čára uprostřed prvku, nahoře BackColor2 (stín), pod
/// ní BackColor1 (světlo).
/// </summary>
public class BorderedPanel : Control
{
    public BorderedPanel()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
    }

    public Color BackColor1 { get; set; }

    public Color BackColor2 { get; set; }

    public LineStyle Orientation { get; set; }

    public LineAlignment Alignment { get; set; }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int y = (Height - 2) / 2;
        using (Pen stin = new Pen(BackColor2))
        using (Pen svetlo = new Pen(BackColor1))
        {
            e.Graphics.DrawLine(stin, 0, y, Width - 1, y);
            e.Graphics.DrawLine(svetlo, 0, y + 1, Width - 1, y + 1);
        }
    }
}
