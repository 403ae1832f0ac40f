// Stand-in for the DevExpress UI library's form icon settings (DevExpress.XtraEditors): the
// IconOptions.Icon that the designer code sets on a form.
using System.Drawing;

namespace DevExpress.XtraEditors;

public class FormIconOptions
{
    public Icon Icon { get; set; }
}
