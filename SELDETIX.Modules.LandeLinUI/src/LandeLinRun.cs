/*
 * Detail panel wrapping one MainForm, which is created in the constructor and reused for every
 * showing. Init stores the metadata object and parent control, Refresh hands the current list
 * object to the form, and Show opens the form on the parent that Init stored.
 */
using CSW.CSWSystem;
using CSW.CSWSystem.Interfaces;
using CSW.CSWSystem.Shared;
using CSW.CSWSystemUI;
using CSW.CSWSystemUI.Shared;
using System.Windows.Forms;
using CSW.CSWSystemUI.S5Detail;
using SELDETIX.Modules.LandeLin;

namespace SELDETIX.Modules.LandeLinUI
{
    public class LandeLinRun : Detail, IDetail
    {

        MainForm _MyForm;
        public LandeLinRun(S5Module module)
            : base(module)
        {
            _MyForm = new MainForm();
        }


        public override void Init(MetaDataDetailBase baseDetail, Control parent)
        {
            fMetaDataDetailObject = baseDetail;
            parentControl = parent;

            var bd = baseDetail as MetaDataDetailCustom;

            if (bd != null)
            {
                Caption = bd.DetailCaption;
            }
        }

        public override void Refresh(object sender, ActualPositionChangedEventArgs e)
        {

            // Senders that are not a ListForm, or that have a null ListObject, leave the form's
            // previous list unchanged.
            var sList = sender as ListForm;

            if (sList != null)
            {
                IS5ListObject slob = sList.ListObject;

                if (slob != null)
                {
                    _MyForm.SenderList = slob;
                }
            }
        }

        public override void Show()
        {
            // Resets Zdroj to its type's default before each showing.
            _MyForm.Zdroj = default(TypZdroje);
            _MyForm.Show(parentControl);
        }
    }
}
