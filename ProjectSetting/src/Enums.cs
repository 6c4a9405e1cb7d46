namespace ProjectSetting
{
	/// <summary>
	/// One flag per licence entry of the dongle (D= ... L=), one per group.
	/// </summary>
	[System.Flags]
	public enum FunctionTypeEnum
	{
		JSJ = 0x01,
		MB = 0x02,
		WE_Elec = 0x04,
		TD = 0x08,
		JPWater = 0x10,
		Steel = 0x20,
		HNT = 0x40,
		JGDZ = 0x80,
		QJK = 0x100
	}

	/// <summary>
	/// The kind of document a calculation is made for.
	/// </summary>
	public enum DOCTypeEnum
	{
		RTF = 0
	}

	/// <summary>
	/// Colours of report text; the Chinese names are aliases used by some calculators.
	/// </summary>
	public enum RtfColor
	{
		Auto = 0,
		自动 = Auto,
		无背景 = Auto,
		Black = 1,
		黑色 = Black,
		Red = 2,
		White = 3,
		WindowsWhite = 4,
		cCommentBlue = 5,
		cGreen = 6
	}

	/// <summary>
	/// How a report field is written into a calc book.
	/// </summary>
	public enum RtfType
	{
		Text = 0,
		Normal = Text,
		PlainText = Text,
		EnumTEXT = Text,
		Header1 = 1,
		Image = 2,
		EnumPICTURE = Image,
		AbsoluteImage = 3,
		Table = 4
	}
}
