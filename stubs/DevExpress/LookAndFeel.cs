// Stand-in for the DevExpress UI library's look-and-feel settings (DevExpress.LookAndFeel): the
// values the designer code sets on forms and style controllers. They change nothing on screen.
namespace DevExpress.LookAndFeel;

public enum LookAndFeelStyle
{
    Style3D,
    Skin
}

public class LookAndFeelSettings
{
    public LookAndFeelStyle Style { get; set; }

    public bool UseDefaultLookAndFeel { get; set; }

    public bool UseWindowsXPTheme { get; set; }
}
