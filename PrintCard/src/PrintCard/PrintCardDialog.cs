namespace PrintCard {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the print dialog: prints the rows of the report's data set as labels, one label per
	/// row, with a layout of the labels database.
	/// </summary>
	internal class PrintCardDialog : Form {
		private PrintCardReport _Report;
		private ReportPicker _Picker = new ReportPicker();
		private DataRow _Layout;
		private int _RowIndex;
		private Label _LayoutLabel;
		private Button _LayoutButton;
		private Button _PreviewButton;
		private Button _PrintButton;
		private Button _CloseButton;

		public PrintCardDialog(PrintCardReport report, int regAppId, string agendaIco, DateTime programBuildDate) {
			this._Report = report;
			this._Picker.SetReport(report);
			this.InitializeComponent();
			this.SetLayout(report.DefaultLabelID);
		}

		/// <summary>
		/// Makes the layout of that id current; Preview and Print wait for one.
		/// </summary>
		private void SetLayout(int id) {
			this._Layout = null;
			this._Picker.LoadItems();
			foreach(DataRow row in this._Picker.Items().Rows) {
				if(Convert.ToInt32(row[ResourceStrings.Lookup(-1333306427)]) == id) {
					this._Layout = row;
				}
			}
			this._LayoutLabel.Text = this._Layout == null ? "No layout chosen" : this._Layout[ResourceStrings.Lookup(-1333306446)].ToString();
			this._PreviewButton.Enabled = this._Layout != null;
			this._PrintButton.Enabled = this._Layout != null;
		}

		/// <summary>
		/// Chooses a layout through the picker; "new" makes a copy of the chosen layout, as the
		/// user's own, by exporting it to the temp folder and importing it back.
		/// </summary>
		private void LayoutButton_Click(object sender, EventArgs e) {
			if(this._Picker.ShowPicker(this._Layout == null ? -1 : Convert.ToInt32(this._Layout[ResourceStrings.Lookup(-1333306427)])) != 0) {
				return;
			}
			int id = this._Picker.SelectedId();
			if(this._Picker.IsNew()) {
				ReportChannel channel = new ReportChannel(this._Report.LabelConnection, this._Report.ModulePrefix);
				string file = this._Report.ProgramTempPath + "new.xml";
				channel.SetId(id);
				if(!channel.LoadLayout() || channel.ExportLayout(file, this._Report.ProgramVersion, this._Report.ProgramName) != 0 || channel.ImportLayout(file, out id, false) != 0) {
					return;
				}
			}
			this.SetLayout(id);
		}

		private PrintDocument CreateDocument() {
			PrintDocument document = new PrintDocument();
			if(!string.IsNullOrEmpty(this._Report.DefaultLabelPrinterName)) {
				document.PrinterSettings.PrinterName = this._Report.DefaultLabelPrinterName;
			}
			document.BeginPrint += delegate { this._RowIndex = 0; };
			document.PrintPage += this.Document_PrintPage;
			return document;
		}

		/// <summary>
		/// The layout's first factor gives the labels across a page, its second the labels down; each
		/// label shows the row's non-empty values, one a line.
		/// </summary>
		private void Document_PrintPage(object sender, PrintPageEventArgs e) {
			DataTable rows = this._Report.ReportDataset.Tables[0];
			int across = Convert.ToInt32(this._Layout[ResourceStrings.Lookup(-1333306484)]);
			int down = Convert.ToInt32(this._Layout[ResourceStrings.Lookup(-1333306497)]);
			float width = (float)e.MarginBounds.Width / across;
			float height = (float)e.MarginBounds.Height / down;
			using(Font font = new Font(FontFamily.GenericSansSerif, Convert.ToSingle(this._Layout["fontsize"]))) {
				for(int i = 0; i < across * down && this._RowIndex < rows.Rows.Count; i++, this._RowIndex++) {
					RectangleF cell = new RectangleF(e.MarginBounds.Left + (i % across) * width, e.MarginBounds.Top + (i / across) * height, width, height);
					e.Graphics.DrawRectangle(Pens.LightGray, cell.X, cell.Y, cell.Width, cell.Height);
					string text = string.Empty;
					foreach(object value in rows.Rows[this._RowIndex].ItemArray) {
						if(Convert.ToString(value) != string.Empty) {
							text += Convert.ToString(value) + Environment.NewLine;
						}
					}
					// Mono's printing places text drawn at a point off its place, so the text is
					// drawn at the origin of a moved transform, into the cell and cut at its edge.
					System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
					e.Graphics.SetClip(cell);
					e.Graphics.TranslateTransform(cell.X + 4, cell.Y + 4);
					e.Graphics.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, cell.Width - 8, cell.Height - 8));
					e.Graphics.Restore(state);
				}
			}
			e.HasMorePages = this._RowIndex < rows.Rows.Count;
		}

		private void PreviewButton_Click(object sender, EventArgs e) {
			using(PrintDocument document = this.CreateDocument())
			using(PrintPreviewDialog preview = new PrintPreviewDialog()) {
				preview.Document = document;
				preview.ShowDialog(this);
			}
			this.Printed();
		}

		private void PrintButton_Click(object sender, EventArgs e) {
			using(PrintDocument document = this.CreateDocument()) {
				document.Print();
			}
			this.Printed();
		}

		/// <summary>
		/// After a preview or a print: the layout becomes the default when SetLastLabelAsDefault is set,
		/// and the dialog closes when CloseAfterPrintOrPreview is set.
		/// </summary>
		private void Printed() {
			if(this._Report.SetLastLabelAsDefault) {
				this._Report.DefaultLabelID = Convert.ToInt32(this._Layout[ResourceStrings.Lookup(-1333306427)]);
			}
			if(this._Report.CloseAfterPrintOrPreview) {
				this.DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent() {
			this._LayoutLabel = new Label();
			this._LayoutButton = new Button();
			this._PreviewButton = new Button();
			this._PrintButton = new Button();
			this._CloseButton = new Button();
			this._LayoutLabel.Location = new Point(12, 15);
			this._LayoutLabel.Name = "LayoutLabel";
			this._LayoutLabel.Size = new Size(260, 20);
			this._LayoutButton.Location = new Point(280, 10);
			this._LayoutButton.Name = "LayoutButton";
			this._LayoutButton.Size = new Size(93, 27);
			this._LayoutButton.Text = "Layout ...";
			this._LayoutButton.Click += this.LayoutButton_Click;
			this._PreviewButton.Location = new Point(82, 50);
			this._PreviewButton.Name = "PreviewButton";
			this._PreviewButton.Size = new Size(93, 27);
			this._PreviewButton.Text = "Preview";
			this._PreviewButton.Click += this.PreviewButton_Click;
			this._PrintButton.Location = new Point(181, 50);
			this._PrintButton.Name = "PrintButton";
			this._PrintButton.Size = new Size(93, 27);
			this._PrintButton.Text = "Print";
			this._PrintButton.Click += this.PrintButton_Click;
			this._CloseButton.DialogResult = DialogResult.Cancel;
			this._CloseButton.Location = new Point(280, 50);
			this._CloseButton.Name = "CloseButton";
			this._CloseButton.Size = new Size(93, 27);
			this._CloseButton.Text = "Close";
			this.CancelButton = this._CloseButton;
			this.ClientSize = new Size(385, 90);
			this.Controls.AddRange(new Control[] { this._LayoutLabel, this._LayoutButton, this._PreviewButton, this._PrintButton, this._CloseButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintCardDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Print labels";
		}
	}
}
