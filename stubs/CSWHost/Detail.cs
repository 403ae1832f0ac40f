// Stand-in for the host accounting program's detail framework: the host creates a module's detail,
// calls Init, Refresh with its list and Show. Called members only.
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystemUI.Shared;

namespace CSW.CSWSystem
{
    /// <summary>The module the host loads a detail for.</summary>
    public class S5Module
    {
    }
}

namespace CSW.CSWSystemUI.Shared
{
    /// <summary>Sent to a detail when the list's current position changes.</summary>
    public class ActualPositionChangedEventArgs : System.EventArgs
    {
    }
}

namespace CSW.CSWSystemUI.S5Detail
{
    public class MetaDataDetailBase
    {
    }

    public class MetaDataDetailCustom : MetaDataDetailBase
    {
        public string DetailCaption { get; set; }
    }

    public interface IDetail
    {
    }

    /// <summary>A detail of a host list, with the metadata and parent control that Init hands it.</summary>
    public abstract class Detail
    {
        protected MetaDataDetailBase fMetaDataDetailObject;

        protected Control parentControl;

        protected Detail(S5Module module)
        {
        }

        public string Caption { get; set; }

        public abstract void Init(MetaDataDetailBase baseDetail, Control parent);

        public abstract void Refresh(object sender, ActualPositionChangedEventArgs e);

        public abstract void Show();
    }
}
