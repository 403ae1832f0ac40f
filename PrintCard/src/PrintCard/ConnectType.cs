using System.Windows.Forms;

namespace PrintCard {
	/// <summary>
	/// Represents the type of connection database.
	/// </summary>
	public enum ConnectType {
		/// <summary>
		/// DBLABELS and DBETALON match the LabelsDBName and EtalonDBName databases.
		/// </summary>
		DBLABELS, DBETALON
    }
}
