namespace Bevel {
	/// <summary>
	/// Represents the style of a bevel.
	/// </summary>
	public enum BevelStyle {
		/// <summary>
		/// Lowered and Raised are the two bevel styles.
		/// </summary>
		Lowered, Raised
	}

	/// <summary>
	/// Represents the shape of a bevel.
	/// </summary>
	public enum BevelType {
		/// <summary>
		/// Spacer is listed alongside the drawn shapes.
		/// </summary>
		Box, Frame, TopLine, BottomLine, LeftLine, RightLine, Spacer
	}
}
