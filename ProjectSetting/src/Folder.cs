namespace ProjectSetting
{
	/// <summary>
	/// A folder inside a group: it holds what its group holds.
	/// </summary>
	public class Folder : MyObject
	{
		public const string Tag = "Folder";

		public Folder()
		{
			this.Name = "新建文件夹";
		}
		public override string XmlTag
		{
			get{return Tag;}
		}
		public override MyObject CreateChildByTag(string tag,string version)
		{
			if(this.Parent==null)
				return base.CreateChildByTag(tag,version);
			return this.Parent.CreateChildByTag(tag,version);
		}
	}
}
