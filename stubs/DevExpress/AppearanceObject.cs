// Stand-in for the DevExpress UI library's appearance settings (DevExpress.Utils): the form's
// Appearance.BackColor and Appearance.Options.UseBackColor that the designer code sets.
using System.Drawing;

namespace DevExpress.Utils;

public class AppearanceObject
{
    public Color BackColor { get; set; }

    public AppearanceOptions Options { get; } = new AppearanceOptions();
}

public class AppearanceOptions
{
    public bool UseBackColor { get; set; }
}
