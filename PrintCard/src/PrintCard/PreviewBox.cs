namespace PrintCard {
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the preview of a layout: the layout's image, given as base64 text.
	/// </summary>
	public class PreviewBox : PictureBox {
		public PreviewBox() {
			this.SizeMode = PictureBoxSizeMode.Zoom;
		}

		/// <summary>
		/// Shows the image; text that is no image shows nothing.
		/// </summary>
		public void ShowImage(string Image) {
			try {
				this.Image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(Image)));
			}
			catch {
				this.Image = null;
			}
		}
	}
}
