namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
	/// <summary>
	/// One row of the attachment list: the level's name and its height (m).
	/// </summary>
	public class Floors
	{
		public Floors(string floorID,double floorHeight)
		{
			this.FloorID = floorID;
			this.FloorHeight = floorHeight;
		}
		public string FloorID { get; set; }
		public double FloorHeight { get; set; }
	}
}
