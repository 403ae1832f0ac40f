/*
 * Holds the settings and shared state for a label-printing report and runs its startup sequence.
 * Show puts up a progress window, makes sure a temp folder exists, runs a LabelsSynchronizer, and
 * opens a SQLite connection to the labels database, then shows a modal PrintCardDialog. Both the
 * synchronizer and the dialog receive this report object. Show assigns LabelConnection only after
 * synchronization succeeds. Progress is a static wrapper that keeps at most one ProgressForm at a
 * time: it creates the form on Show, disposes it on Close, and reports Canceled as false when no
 * form exists.
 */
namespace PrintCard {
	using System;
	using System.IO;
	using System.Web;
	using System.Data;
	using System.Data.SQLite;
	using System.Drawing;
	using System.Windows.Forms;
	using Common;
	using Bevel;

	/// <summary>
	/// Represents the Print Card Report class.
	/// </summary>
	public class PrintCardReport {
		private DataSet _ReportDataset;
		private string _ModulePrefix;
		private SQLiteConnection _LabelConnection;
		private Int32 _DefaultLabelID;
		private string _DefaultLabelPrinterName;
		private string _ProgramName;
		private string _ProgramVersion;
		private string _LabelsPath;
		private bool _CloseAfterPrintOrPreview;
		private bool _UseRedirection;
		private string _RedirectionFolder;
		private bool _AllowRedirection;
		/// <summary>
		/// Set only by the constructor and handed straight to PrintCardDialog, together with
		/// _AgendaICO and _ProgramBuildDate.
		/// </summary>
		private int _RegAppID;
		private DateTime _ProgramBuildDate;
		private string _OrderEmail;
		private string _OrderWWW;
		private bool _ServiceMode;
		private bool _SetLastLabelAsDefault;
		private string _AgendaICO;
		private string _HelpFileName;
		private string _HelpPageName;
		private bool _HideManualReg;
		private string _WarningExpirationMessage;
		private string _WarningLostExpirationMessage;
		private Int32 _WarningExpirationMessageDaysCount;
		private string _Flags;

		/// <summary>
		/// Constructor of the Print Card Report class.
		/// </summary>
		public PrintCardReport(DataSet ReportDataset, string ModulePrefix, string LabelsPath, int RegAppID, string AgendaICO, DateTime ProgramBuildDate) {
			// ReportDataset and ModulePrefix are kept exactly as passed, with no null checks.
			this.ReportDataset = ReportDataset;
			this.ModulePrefix = ModulePrefix;
			
			this._RegAppID = RegAppID;
			this._AgendaICO = AgendaICO;
			this._ProgramBuildDate = ProgramBuildDate;
			
			// A null or empty LabelsPath falls back to a "labels" subfolder of the program
			// directory. For example, a base directory of C:\App\ gives C:\App\labels\.
			if(string.IsNullOrEmpty(LabelsPath)) {
				this.LabelsPath = this.ProgramPath + @"labels" + Path.DirectorySeparatorChar;
			} else {
				// Both branches go through the LabelsPath setter, so a trailing delimiter is added
				// either way.
				this.LabelsPath = LabelsPath;
			}
			this._WarningExpirationMessage = string.Empty;
			this._WarningLostExpirationMessage = string.Empty;
			// Unlike the other fields, the warning texts and Flags start as empty strings rather
			// than null, and the warning day count defaults to 30.
			this._WarningExpirationMessageDaysCount = 30;
			this._Flags = string.Empty;
		}

		/// <summary>
		/// Shows the progress window, makes sure the temp folder exists, synchronizes the labels
		/// and opens the label database, then runs the print dialog modally. Every early exit
		/// closes the progress window and returns -1; the normal path returns 0 after the dialog.
		/// </summary>
		public int Show() {
			// Stays -1 on every early exit and becomes 0 only once the dialog has been shown and
			// closed.
			int result = -1;

			//
			// showing progress form
			Progress.Show("loading ...", false);
			//
			// creating directory for the program temp files
			if(!Directory.Exists(this.ProgramTempPath)) {
				// The folder is created only when it is missing. A failure is reported to the user
				// and aborts Show before synchronization or any database work.
				try {
					//
					// creating directory
					Directory.CreateDirectory(this.ProgramTempPath);
				}
				catch(System.Exception Exc) {
					//
					// showing error message
					System.Windows.Forms.MessageBox.Show(string.Format("Error on program temp path creating ({0}):" + Environment.NewLine + Environment.NewLine + "{1}", this.ProgramTempPath, Environment.NewLine + Exc.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Each failure path closes the progress window before returning, so it never
					// stays on screen after Show gives up.
					Progress.Close();
					return result;
				}
			}

			//
			// synchronizing the labels
			LabelsSynchronizer Synchronizer = new LabelsSynchronizer(this);
			// Any nonzero result from Synchronize aborts here without a message from this method,
			// and the labels database is not opened.
			if(Synchronizer.Synchronize() != 0) {
				Progress.Close();
				return result;
			}

			//
			// setting the database connection for labels
			if(StartDBLabelsConnection() != 0) {
				Progress.Close();
				return result;
			}

			//
			// closing progress form
			Progress.Close();
			//
			// creating and showing form
			using(PrintCardDialog _PrintCardReportForm = new PrintCardDialog(this, this._RegAppID, this._AgendaICO, this._ProgramBuildDate)) {
				//
				// showing modaly
				_PrintCardReportForm.ShowDialog();
			}

			// The dialog's result is not examined, so a normal run returns 0 whatever the user
			// did; the using block disposes the dialog first.
			result = 0;
			return result;
		}

		/// <summary>
		/// Setting the database connection for labels.
		/// </summary>
		private int	StartDBLabelsConnection() {
			int result = -1;
			// LabelsPath always ends with a separator because of its setter, so plain
			// concatenation gives a valid file path. If Open fails, the error is shown and -1
			// returned.
			this.LabelConnection = new SQLiteConnection(ConnectionStrings.GetSQLiteConnectionString(this.LabelsPath + this.LabelsDBName, false));
			// The connection object is assigned to LabelConnection before Open, so the property
			// already holds it even when opening fails.
			try {
				this.LabelConnection.Open();
			}
			catch(System.Exception Exc) {
				System.Windows.Forms.MessageBox.Show(string.Format("Error on labels database opening ({0}):" + Environment.NewLine + "{1}", this.LabelsPath + this.LabelsDBName, Environment.NewLine + Exc.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return result;
			}

			result = 0;
			return result;
		}
		
		public DataSet ReportDataset {
			get { return this._ReportDataset; }
			set { this._ReportDataset = value; }
		}

		public string ModulePrefix {
			get { return this._ModulePrefix; }
			set { this._ModulePrefix = value; }
		}
		
		/// <summary>
		/// Gets a program directory path.
		/// </summary>
		public string ProgramPath {
			get {
				// Built from AppDomain BaseDirectory on every read and passed through
				// IncludeTrailingPathDelimiter, so "labels" can be appended directly in the
				// constructor.
				return Common.Utils.IncludeTrailingPathDelimiter(AppDomain.CurrentDomain.BaseDirectory);
			}
		}

		public string LabelsPath {
			get { return this._LabelsPath; }
			// Every assignment, including the constructor's, is normalized here, which is what
			// lets StartDBLabelsConnection append LabelsDBName by plain concatenation.
			set { this._LabelsPath = Common.Utils.IncludeTrailingPathDelimiter(value); }
		}

		public SQLiteConnection LabelConnection {
			get { return this._LabelConnection; }
			set { this._LabelConnection = value; }
		}

		public string LabelsDBName {
			// Fixed file name that StartDBLabelsConnection joins onto LabelsPath to build the
			// connection string.
			get { return @"druh_stit.s3db"; }
		}

		public string EtalonDBName {
			get { return @"etalon.s3db"; }
		}

		public Int32 DefaultLabelID {
			get { return this._DefaultLabelID; }
			set { this._DefaultLabelID = value; }
		}

		public string DefaultLabelPrinterName {
			get { return this._DefaultLabelPrinterName; }
			set { this._DefaultLabelPrinterName = value; }
		}

		public string ProgramName {
			get { return this._ProgramName; }
			set { this._ProgramName = value; }
		}

		public string ProgramVersion {
			get { return this._ProgramVersion; }
			set { this._ProgramVersion = value; }
		}

		/// <summary>
		/// Determines whether to close the form CloseAfterPrintOrPreview after a successful preview or printing.
		/// </summary>
		public bool CloseAfterPrintOrPreview {
			get { return this._CloseAfterPrintOrPreview; }
			set { this._CloseAfterPrintOrPreview = value; }
		}

		public bool UseRedirection {
			get { return this._UseRedirection; }
			set { this._UseRedirection = value; }
		}

		public string RedirectionFolder {
			get { return this._RedirectionFolder; }
			set { this._RedirectionFolder = value; }
		}

		public bool AllowRedirection {
			get { return this._AllowRedirection; }
			set { this._AllowRedirection = value; }
		}

		public string OrderEmail {
			get { return this._OrderEmail; }
			set { this._OrderEmail = value; }
		}

		public string OrderWWW {
			get { return this._OrderWWW; }
			set { this._OrderWWW = value; }
		}

		public bool ServiceMode {
			get { return this._ServiceMode; }
			set { this._ServiceMode = value; }
		}

		/// <summary>
		/// Gets a program temp directory path for the label generating.
		/// </summary>
		public string ProgramTempPath {
			get {
				// Recomputed on each read from the system temp path plus "report". For example, a
				// temp path of /tmp/ gives /tmp/report/. Show creates this folder when it is
				// missing.
				return Common.Utils.IncludeTrailingPathDelimiter(Path.GetTempPath()) + @"report" + Path.DirectorySeparatorChar;
			}
		}

		public bool SetLastLabelAsDefault {
			get { return this._SetLastLabelAsDefault; }
			set { this._SetLastLabelAsDefault = value; }
		}

		public string HelpFileName {
			get { return _HelpFileName; }
			set { _HelpFileName = value; }
		}

		public string HelpPageName {
			get { return _HelpPageName; }
			set { _HelpPageName = value; }
		}

		public bool HideManualReg {
			get { return _HideManualReg; }
			set { _HideManualReg = value; }
		}

		public string WarningExpirationMessage {
			get { return this._WarningExpirationMessage; }
			set { this._WarningExpirationMessage = value; }
		}

		public string WarningLostExpirationMessage {
			get { return this._WarningLostExpirationMessage; }
			set { this._WarningLostExpirationMessage = value; }
		}

		public Int32 WarningExpirationMessageDaysCount {
			get { return this._WarningExpirationMessageDaysCount; }
			set { this._WarningExpirationMessageDaysCount = value; }
		}

		public string Flags {
			get { return this._Flags; }
			set { this._Flags = value; }
		}
	}

	/// <summary>
	/// Represents the Progress class.
	/// </summary>
	/// <remarks>
	/// Performs all of the necessary operations for the progress form.
	/// </remarks>
	public static	class	Progress {
		/// <summary>
		/// The one shared progress window; null means none is currently shown.
		/// </summary>
		private static ProgressForm _ProgressForm = null;

		public static void Show(string Text, bool ShowCancel) {
			// An existing form is reused, so a second Show only updates the text and cancel
			// visibility instead of opening another window.
			if(_ProgressForm == null) {
				//
				// creating progress form
				_ProgressForm = new ProgressForm();
			}
			//
			// setting progress form properties
			_ProgressForm.MainText = Text;
			// Set on every Show, which overrides the link's default visibility from
			// InitializeComponent.
			_ProgressForm.ShowCancel = ShowCancel;

			//
			// showing progress form
			_ProgressForm.Show();
			//
			// setting progress form on top
			_ProgressForm.SetOnTop();
		}

		/// <summary>
		/// Closing when no form exists does nothing. Setting the field to null lets the next Show
		/// build a fresh form.
		/// </summary>
		public static void Close() {
			if(_ProgressForm != null) {
				_ProgressForm.Close();
				_ProgressForm.Dispose();
				_ProgressForm = null;
			}
		}

		/// <summary>
		/// Reads false and ignores writes while no form exists, so a cancel request is lost once
		/// Close has run.
		/// </summary>
		public static bool Canceled {
			get {
				if(_ProgressForm != null) {
					return _ProgressForm.Canceled;
				} else {
					return false;
				}
			}
			set {
				if(_ProgressForm != null) {
					_ProgressForm.Canceled = value;
				}
			}
		}
	}

	/// <summary>
	/// Represents the progress form.
	/// </summary>
	public class ProgressForm : System.Windows.Forms.Form {
		private bool _Canceled = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label MainLabel;
		private System.Windows.Forms.LinkLabel CancelLinkLabel;

		public ProgressForm() {
			this.InitializeComponent();
		}

		/// <summary>
		/// TopMost is switched on, DoEvents lets the window process that change, then TopMost is
		/// switched off. This brings the form to the front once without keeping it above other
		/// windows.
		/// </summary>
		public void SetOnTop() {
			this.TopMost = true;
			Application.DoEvents();
			this.TopMost = false;
		}

		public string MainText {
			get { return this.MainLabel.Text; }
			set { this.MainLabel.Text = value; }
		}

		public bool ShowCancel {
			get { return CancelLinkLabel.Visible; }
			set { this.CancelLinkLabel.Visible = value; }
		}

		public bool Canceled {
			get { return this._Canceled; }
			set {
				this._Canceled = value;
			}
		}

		/// <summary>
		/// Only raises the flag; the form stays open, and the work must poll Progress.Canceled to
		/// stop.
		/// </summary>
		private void CancelLinkLabel_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			this._Canceled = true;
		}

		/// <summary>
		/// The components container is released only on explicit disposal, and the base form
		/// cleanup runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if((this.components != null)) {
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a borderless 341 by 97 white window centered on screen and hidden from the
		/// taskbar, with a centered message label above a CANCEL link wired to
		/// CancelLinkLabel_LinkClicked.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.CancelLinkLabel = new System.Windows.Forms.LinkLabel();
			this.MainLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CancelLinkLabel);
			this.panel1.Controls.Add(this.MainLabel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(341, 97);
			this.panel1.TabIndex = 1;
			this.CancelLinkLabel.AutoSize = true;
			this.CancelLinkLabel.Location = new System.Drawing.Point(139, 70);
			this.CancelLinkLabel.Name = "CancelLinkLabel";
			this.CancelLinkLabel.Size = new System.Drawing.Size(55, 15);
			this.CancelLinkLabel.TabIndex = 1;
			this.CancelLinkLabel.TabStop = true;
			this.CancelLinkLabel.Text = "CANCEL";
			this.CancelLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CancelLinkLabel_LinkClicked);
			this.MainLabel.Location = new System.Drawing.Point(13, 9);
			this.MainLabel.Name = "MainLabel";
			this.MainLabel.Size = new System.Drawing.Size(313, 60);
			this.MainLabel.TabIndex = 0;
			this.MainLabel.Text = "~";
			this.MainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(341, 97);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("PT Sans", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ProgressForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ProgressForm";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
