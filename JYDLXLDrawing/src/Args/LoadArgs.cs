namespace JYDLXLDrawing.Args
{
	/// <summary>
	/// A point load on a unit, as stored by LXLDrawing.AddUnitJZLoad.
	/// </summary>
	public class JZLoadArgs
	{
		internal JZLoadArgs(int unit,double position,double value,LoadDirectEnum direct)
		{
			this.Unit = unit;
			this.Position = position;
			this.Value = value;
			this.Direct = direct;
		}
		/// <summary>Index of the unit, in the order the units were added.</summary>
		public int Unit { get; private set; }
		/// <summary>Distance from the unit's first node, in model length units.</summary>
		public double Position { get; private set; }
		/// <summary>Load value, signed along +Y.</summary>
		public double Value { get; private set; }
		public LoadDirectEnum Direct { get; private set; }
	}

	/// <summary>
	/// A uniform load over a whole unit, as stored by LXLDrawing.AddUnitJBLoad.
	/// </summary>
	public class JBLoadArgs
	{
		internal JBLoadArgs(int unit,double value,LoadDirectEnum direct)
		{
			this.Unit = unit;
			this.Value = value;
			this.Direct = direct;
		}
		/// <summary>Index of the unit, in the order the units were added.</summary>
		public int Unit { get; private set; }
		/// <summary>Load per unit length, signed along +Y.</summary>
		public double Value { get; private set; }
		public LoadDirectEnum Direct { get; private set; }
	}
}
