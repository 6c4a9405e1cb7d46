namespace UIBase
{
	using System;
	using System.Windows.Forms;
	using ProjectSetting;

	/// <summary>
	/// A tree node over a model object: its name, its images, its editor and its menu.
	/// </summary>
	public abstract class MyTreeNodeBase : TreeNode
	{
		protected MyObject _myObject;

		protected MyTreeNodeBase(MyObject obj)
		{
			_myObject = obj;
			this.Text = obj.Name;
			this.ImageIndex = TheImageIndex;
			this.SelectedImageIndex = TheSelectedImageIndex;
		}
		public MyObject MyObject
		{
			get{return _myObject;}
		}
		protected virtual int TheImageIndex
		{
			get{return 1;}
		}
		protected virtual int TheSelectedImageIndex
		{
			get{return 2;}
		}
		/// <summary>
		/// The node for a child of this node's object; null when it has none.
		/// </summary>
		public virtual MyTreeNodeBase CreateChildNode(MyObject child)
		{
			return null;
		}
		/// <summary>
		/// The editor shown when the node is selected; null when it has none.
		/// </summary>
		public virtual Type EditorType
		{
			get{return null;}
		}
		/// <summary>
		/// Builds the child nodes from the object's children, all the way down.
		/// </summary>
		public void LoadChildNodes()
		{
			foreach(MyObject child in _myObject.Children)
			{
				MyTreeNodeBase node = CreateChildNode(child);
				if(node==null)
					continue;
				this.Nodes.Add(node);
				node.LoadChildNodes();
			}
		}
		public void AddChildNode(MyTreeNodeBase node)
		{
			if(node._myObject.Parent!=_myObject)
				_myObject.AddChild(node._myObject);
			this.Nodes.Add(node);
			this.Expand();
			if(this.TreeView!=null)
				this.TreeView.SelectedNode = node;
		}
		protected MenuItem RenameItem
		{
			get
			{
				MenuItem item = new MenuItem("重命名");
				item.Click += new EventHandler(RenameItem_Click);
				return item;
			}
		}
		protected MenuItem DeleteItem
		{
			get
			{
				MenuItem item = new MenuItem("删除");
				item.Click += new EventHandler(DeleteItem_Click);
				return item;
			}
		}
		public override ContextMenu ContextMenu
		{
			get
			{
				ContextMenu menu = new ContextMenu();
				menu.MenuItems.Add(RenameItem);
				menu.MenuItems.Add(DeleteItem);
				return menu;
			}
			set
			{
				base.ContextMenu = value;
			}
		}
		public void Rename(string name)
		{
			_myObject.Name = name;
			this.Text = name;
		}
		public void Delete()
		{
			if(_myObject.Parent!=null)
				_myObject.Parent.RemoveChild(_myObject);
			if(this.TreeView!=null)
				this.TreeView.ContextMenu = null;
			this.Remove();
		}
		private void RenameItem_Click(object sender,EventArgs e)
		{
			string name = FormInput.Ask("重命名","名称：",this.Text);
			if(!string.IsNullOrEmpty(name))
				Rename(name);
		}
		private void DeleteItem_Click(object sender,EventArgs e)
		{
			if(MessageBox.Show("您真地要删除 "+this.Text+" 吗？","施工安全验算软件",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				Delete();
		}
	}
}
