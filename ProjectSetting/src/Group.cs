namespace ProjectSetting
{
	/// <summary>
	/// A project's group of work units; its base handles the children every group may hold.
	/// </summary>
	public abstract class Group : MyObject
	{
		public Group()
		{
		}
		public override MyObject CreateChildByTag(string tag,string version)
		{
			if(tag==Folder.Tag)
				return new Folder();
			return base.CreateChildByTag(tag,version);
		}
	}
}
