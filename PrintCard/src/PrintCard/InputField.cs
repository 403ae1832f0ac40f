namespace PrintCard {
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a header caption: its text on a grey band.
	/// </summary>
	public class InputField : Label {
		public InputField() {
			this.BackColor = SystemColors.ControlDark;
			this.ForeColor = Color.White;
			this.TextAlign = ContentAlignment.MiddleLeft;
		}

		/// <summary>
		/// Sets the caption.
		/// </summary>
		public void SetCaption(string Text) {
			this.Text = Text;
		}
	}
}
