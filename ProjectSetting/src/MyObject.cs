/*
 * Gives every project object a GUID ID, a field store backed by KeyValuePairDataSet, and a parent
 * and child tree. Changing a field or a child marks the owning Project unsaved, found by walking
 * up the parents. Save2Xml writes the ID as an attribute, each field as a Field element and each
 * child as a Child element carrying its XmlTag, recursing into the children. FromXml reads the
 * same shape back and creates children through CreateChildByTag, which returns null here, so
 * unknown children are skipped.
 */
namespace ProjectSetting
{
	using System;
	using System.Xml;

	/// <summary>
	/// Base of every object saved in a project: its ID, its field values and its children.
	/// </summary>
	public abstract class MyObject
	{
		/// <summary>
		/// A new ID is made for every instance; FromXml replaces it when the node has an ID
		/// attribute.
		/// </summary>
		private string _id = Guid.NewGuid().ToString();
		private MyObject _parent = null;
		private MyObjectCollection _children = new MyObjectCollection();
		protected KeyValuePairDataSet _keyValues = new KeyValuePairDataSet();
		protected bool _isBS = false;
		protected bool _isDoing = false;

		protected MyObject()
		{
		}

		public abstract string XmlTag
		{
			get;
		}
		public string ID
		{
			get{return _id;}
		}
		public void RegenID()
		{
			// Only this object's ID changes; its children keep their own IDs.
			_id = Guid.NewGuid().ToString();
		}
		/// <summary>
		/// The field that holds the object's name; a report's "PrjName" reads it from the project.
		/// </summary>
		public string NameField
		{
			get{return "Name";}
		}
		public string Name
		{
			get{return GetByField(NameField);}
			set{SetField(NameField,value);}
		}
		public bool IsDoing
		{
			get{return _isDoing;}
		}
		public MyObject Parent
		{
			get{return _parent;}
		}
		public MyObjectCollection Children
		{
			get{return _children;}
		}
		public Project Project
		{
			get
			{
				// The walk starts at this object, so a Project returns itself and a detached
				// object returns null.
				MyObject obj = this;
				while(obj!=null && !(obj is Project))
					obj = obj._parent;
				return obj as Project;
			}
		}
		public void AddChild(MyObject child)
		{
			// The parent is set without removing the child from its old parent's list, so a caller
			// moving a child must call RemoveChild on the old parent first.
			child._parent = this;
			_children.Add(child);
			MarkNotSaved();
		}
		public void RemoveChild(MyObject child)
		{
			// A child that is not in the list leaves the list unchanged, but its parent is still
			// cleared.
			_children.Remove(child);
			child._parent = null;
			MarkNotSaved();
		}
		private void MarkNotSaved()
		{
			// A detached object has no Project, so its edits mark nothing unsaved.
			Project project = this.Project;
			if(project!=null)
				project.IsSaved = false;
		}
		public string GetByField(string field)
		{
			KeyValuePairDataSet.KeyValuePairRow row = _keyValues.KeyValuePair.FindByKey(field);
			// Returns null both when the key is absent and when the stored value is null.
			return row==null ? null : row.Value;
		}
		public int GetByFieldInt(string field)
		{
			// int.Parse throws ArgumentNullException for a missing field and FormatException for
			// text such as "2.5".
			return int.Parse(GetByField(field));
		}
		public virtual void SetField(string field,object val)
		{
			// Values are stored as ToString text, so numbers are formatted in the current culture.
			string value = val==null ? null : val.ToString();
			KeyValuePairDataSet.KeyValuePairRow row = _keyValues.KeyValuePair.FindByKey(field);
			// The first set adds a row and later sets update it, so each key appears only once.
			if(row==null)
				_keyValues.KeyValuePair.AddKeyValuePairRow(field,value);
			else
				row.Value = value;
			// The project is marked unsaved even when the new value equals the old one.
			MarkNotSaved();
		}
		/// <summary>
		/// Rebuilds a saved child from its tag; null when the tag is not known here.
		/// </summary>
		public virtual MyObject CreateChildByTag(string tag,string version)
		{
			return null;
		}
		public virtual void FromXml(XmlNode node,string version)
		{
			XmlAttribute id = node.Attributes["ID"];
			if(id!=null)
				_id = id.Value;
			// Field and Child elements are told apart by element name; any other element is
			// ignored.
			foreach(XmlNode child in node.ChildNodes)
			{
				if(child.Name=="Field")
				{
					// Fields present in the XML overwrite current values; fields missing from the
					// XML keep their current values.
					KeyValuePairDataSet.KeyValuePairRow row = _keyValues.KeyValuePair.FindByKey(child.Attributes["Key"].Value);
					if(row==null)
						_keyValues.KeyValuePair.AddKeyValuePairRow(child.Attributes["Key"].Value,child.InnerText);
					else
						row.Value = child.InnerText;
				}
				else if(child.Name=="Child")
				{
					MyObject obj = CreateChildByTag(child.Attributes["Tag"].Value,version);
					// A tag that CreateChildByTag does not know skips that child's whole subtree.
					if(obj==null)
						continue;
					// The child is attached before it loads, so its own AddChild and SetField
					// calls can reach the Project. Those calls clear IsSaved, which
					// Project.FromXml sets back afterwards.
					AddChild(obj);
					obj.FromXml(child,version);
				}
			}
		}
		public virtual void Save2Xml(XmlDocument doc,XmlNode node,string version)
		{
			XmlAttribute id = doc.CreateAttribute("ID");
			id.Value = _id;
			node.Attributes.Append(id);
			// Rows are written in insertion order. A null value becomes an empty element, which
			// FromXml reads back as an empty string rather than null.
			foreach(KeyValuePairDataSet.KeyValuePairRow row in _keyValues.KeyValuePair)
			{
				XmlElement field = doc.CreateElement("Field");
				field.SetAttribute("Key",row.Key);
				field.InnerText = row.Value;
				node.AppendChild(field);
			}
			foreach(MyObject obj in _children)
			{
				XmlElement child = doc.CreateElement("Child");
				// The tag lets CreateChildByTag choose the class to build when the file is loaded.
				child.SetAttribute("Tag",obj.XmlTag);
				node.AppendChild(child);
				obj.Save2Xml(doc,child,version);
			}
		}
	}
}
