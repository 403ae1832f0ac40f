internal sealed partial class ReportPickerForm
{
  public ReportPickerForm(ReportPicker owner)
  {
    // The controls are built first, then the owner is set on the form.
    this.InitializeComponent();
    this.SetOwner(owner);
  }
}
