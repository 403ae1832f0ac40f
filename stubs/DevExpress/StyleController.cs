// Stand-in for the DevExpress UI library's style controller (DevExpress.XtraEditors): a component
// that the designer code creates and whose look-and-feel it sets. It draws nothing.
using System.ComponentModel;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors;

public class StyleController : Component, ISupportInitialize
{
    public StyleController(IContainer container)
    {
        container.Add(this);
    }

    public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}
