namespace JYDLXLDrawing
{
	/// <summary>
	/// Line of action of a load on a unit.
	/// </summary>
	public enum LoadDirectEnum
	{
		/// <summary>
		/// Vertical (the global Y axis). The load value is signed along +Y (up), so a load that
		/// pushes the beam down is passed as a negative number, as MBWork_BMBKJGG_Cal does with -P.
		/// </summary>
		Down
	}

	/// <summary>
	/// What LXLDrawing.Render draws.
	/// </summary>
	public enum RendTypeEnum
	{
		/// <summary>
		/// The calculation sketch: beam, supports, loads and span dimensions.
		/// </summary>
		ASDM,
		/// <summary>
		/// Bending moment diagram, drawn on the tension side (sagging below the axis).
		/// </summary>
		M,
		/// <summary>
		/// Shear force diagram, positive above the axis.
		/// </summary>
		Q,
		/// <summary>
		/// Deflected shape, up positive, labelled in mm.
		/// </summary>
		WY
	}
}
