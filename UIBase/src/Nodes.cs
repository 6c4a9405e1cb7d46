/*
 * Tree nodes for projects, groups, folders and work units. Each context menu is built fresh
 * whenever it is read, so the setter's value is never shown. A group lists its actions and relies
 * on subclasses to make work units. A folder passes node creation and work unit creation up to the
 * nearest real group above it, so folders inside a specialised group create the same kinds of
 * nodes as that group.
 */
namespace UIBase
{
	using System;
	using System.Windows.Forms;
	using ProjectSetting;

	public class ProjectNode : MyTreeNodeBase
	{
		public ProjectNode(Project prj) : base(prj)
		{
		}
		protected override int TheImageIndex
		{
			get{return 0;}
		}
		protected override int TheSelectedImageIndex
		{
			get{return 1;}
		}
		public override ContextMenu ContextMenu
		{
			get
			{
				ContextMenu menu = new ContextMenu();
				menu.MenuItems.Add(RenameItem);
				return menu;
			}
			set
			{
				base.ContextMenu = value;
			}
		}
	}

	public class GroupNode : MyTreeNodeBase
	{
		public GroupNode(Group group) : base(group)
		{
		}
		protected GroupNode(MyObject obj) : base(obj)
		{
		}
		/// <summary>
		/// Asks for a new calculation scheme and gives its node; null when none is made.
		/// </summary>
		public virtual MyTreeNodeBase AddWorkUnit()
		{
			// The base group makes no work unit, so 增加计算方案 does nothing until a subclass overrides
			// this.
			return null;
		}
		public override MyTreeNodeBase CreateChildNode(MyObject child)
		{
			// A Folder object always gets a FolderNode. Every other child is left to the base
			// class.
			if(child is Folder)
				return new FolderNode(child as Folder);
			return base.CreateChildNode(child);
		}
		/// <summary>
		/// 增加计算方案 (through AddWorkUnit), 增加文件夹, rename and delete.
		/// </summary>
		public override ContextMenu ContextMenu
		{
			get
			{
				ContextMenu menu = new ContextMenu();
				MenuItem addItem = new MenuItem("增加计算方案");
				addItem.Click += new EventHandler(AddCalItem_Click);
				menu.MenuItems.Add(addItem);
				MenuItem folderItem = new MenuItem("增加文件夹");
				folderItem.Click += new EventHandler(AddFolderItem_Click);
				menu.MenuItems.Add(folderItem);
				menu.MenuItems.Add("-");
				menu.MenuItems.Add(RenameItem);
				menu.MenuItems.Add(DeleteItem);
				return menu;
			}
			set
			{
				base.ContextMenu = value;
			}
		}
		private void AddCalItem_Click(object sender,EventArgs e)
		{
			MyTreeNodeBase node = AddWorkUnit();
			if(node!=null)
				AddChildNode(node);
		}
		private void AddFolderItem_Click(object sender,EventArgs e)
		{
			AddChildNode(new FolderNode(new Folder()));
		}
	}

	/// <summary>
	/// A folder holds what its group holds: the enclosing group node makes its child nodes.
	/// </summary>
	public class FolderNode : GroupNode
	{
		public FolderNode(Folder folder) : base(folder)
		{
		}
		private GroupNode Owner
		{
			get
			{
				TreeNode node = this.Parent;
				// Climbs past folders, and past anything that is not a group, to the first plain
				// group. In Group G > Folder A > Folder B, B's owner is G. It is null when no such
				// group is above the folder.
				while(node!=null && (!(node is GroupNode) || node is FolderNode))
					node = node.Parent;
				return node as GroupNode;
			}
		}
		public override MyTreeNodeBase CreateChildNode(MyObject child)
		{
			GroupNode owner = this.Owner;
			// With no owner, the folder falls back to GroupNode's own rule: a folder node for a
			// Folder and the base node for anything else.
			return owner==null ? base.CreateChildNode(child) : owner.CreateChildNode(child);
		}
		public override MyTreeNodeBase AddWorkUnit()
		{
			GroupNode owner = this.Owner;
			return owner==null ? null : owner.AddWorkUnit();
		}
	}

	public class WorkUnitNode : MyTreeNodeBase
	{
		public WorkUnitNode(WorkUnit unit) : base(unit)
		{
		}
		public override Type EditorType
		{
			get{return typeof(WorkUnitEditor);}
		}
	}
}
