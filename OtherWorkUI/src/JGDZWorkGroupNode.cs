/*
 * Provides the tree node for a JGDZ work group: it wraps each child object in its matching node
 * type and offers a context menu for adding children. Adding a calculation unit runs through
 * AddWorkUnit. It shows FormJGDZWorkGroup, creates the chosen WorkUnit type by reflection and
 * names it, then wraps it in a node that AddCalItem_Click attaches to the tree. CreateChildNode
 * and AddWorkUnit share the same chain of eight JGDZ types, so a new unit type has to be added to
 * both.
 */
using System;
using UIBase;
using ProjectSetting;
using System.Windows.Forms;
using OtherWork;
using Other_WorkUnit.JGDZ_WordUnit;
using Other_WorkUnitUI.JGDZ_WorkUnitUI;

namespace OtherWorkUI
{
    public class JGDZWorkGroupNode :GroupNode 
    {
        /// <summary>
        /// Creates the node over a new, empty JGDZWorkGroup.
        /// </summary>
        public JGDZWorkGroupNode():base(new JGDZWorkGroup ())
        {
        }

        public JGDZWorkGroupNode(JGDZWorkGroup obj):base(obj)
        {
        }

        /// <summary>
        /// Each `is` test runs in order and the first match wins, so a type derived from an earlier
        /// one would get the earlier node. Any other child, such as a Folder, goes to the base
        /// class.
        /// </summary>
        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is JGDZ_DSJS )
            {
                return new JGDZ_DSJSNode(child as JGDZ_DSJS);
            }
            else if( child is JGDZ_DZGJJS)
            {
                return new JGDZ_DZGJJSNode(child as JGDZ_DZGJJS);
            }
            else if (child is JGDZ_HCYHCZJS)
            {
                return new JGDZ_HCYHCZJSNode(child as JGDZ_HCYHCZJS);
            }
            else if (child is JGDZ_JYJJS)
            {
                return new JGDZ_JYJJSNode(child as JGDZ_JYJJS);
            }
            else if (child is JGDZ_MD)
            {
                return new JGDZ_MDNode(child as JGDZ_MD);
            }
            else if (child is JGDZ_JJLDXLPT)
            {
                return new JGDZ_JJLDXLPTNode(child as JGDZ_JJLDXLPT);
            }
            else if (child is JGDZ_GGSJJ)
            {
                return new JGDZ_GGSJJNode(child as JGDZ_GGSJJ);
            }
            else if (child is JGDZ_JJFHP)
            {
                return new JGDZ_JJFHPNode(child as JGDZ_JJFHP);
            }
            else
            {
                return base.CreateChildNode(child);
            }
        }

        /// <summary>
        /// The getter builds a new menu with new handlers on every read. The setter only passes the
        /// value to the base, so a menu that is set is never returned by this getter.
        /// </summary>
        public override ContextMenu ContextMenu 
	    {
            get 
            {
                ContextMenu contextMenu = new ContextMenu();

                MenuItem AddCalItem = new MenuItem("增加计算方案");
                AddCalItem.Click += new EventHandler(AddCalItem_Click);
                contextMenu.MenuItems.Add(AddCalItem);

                MenuItem AddFolderItem = new MenuItem("增加文件夹");
                AddFolderItem.Click += new EventHandler(AddFolderItem_Click);
                contextMenu.MenuItems.Add(AddFolderItem);

                // A "-" entry shows as a separator line between the add items and the rename and
                // delete items.
                contextMenu.MenuItems.Add("-");
               
                // RenameItem and DeleteItem are inherited members reused in each menu that is
                // built.
                contextMenu.MenuItems.Add(RenameItem);
                contextMenu.MenuItems.Add(DeleteItem); 
                return contextMenu;
            }
            set 
            {
                base.ContextMenu = value;
            }
	    }

        private void AddFolderItem_Click(object sender, EventArgs e)
        {
            // Folders need no dialog; an empty Folder is attached at once.
            Folder aFolder = new Folder();
            AddChildNode(new FolderNode(aFolder));
        }

        private void AddCalItem_Click(object sender, EventArgs e)
        {
            MyTreeNodeBase aNode = AddWorkUnit();
            // AddWorkUnit returns null when the dialog is cancelled or no type was chosen, and
            // then the tree is left unchanged.
            if (aNode != null)
            {
                AddChildNode(aNode);
            }
        }

        /// <summary>
        /// The returned node is not attached yet; the caller adds it.
        /// </summary>
        public override MyTreeNodeBase AddWorkUnit()
        {
            FormJGDZWorkGroup aForm = new FormJGDZWorkGroup();
            if (aForm.ShowDialog() == DialogResult.OK)
            {

                if (aForm.WorkUnitType != null)
                {
                    // Activator needs a public parameterless constructor. If the type is not a
                    // WorkUnit, `as` gives null and the Name assignment throws
                    // NullReferenceException.
                    WorkUnit aWorkUnit = Activator.CreateInstance(aForm.WorkUnitType) as WorkUnit;
                    aWorkUnit.Name = aForm.WorkProjectName;

                    if (aWorkUnit is JGDZ_DSJS)
                    {
                        return new JGDZ_DSJSNode(aWorkUnit as JGDZ_DSJS);
                    }
                    else if (aWorkUnit is JGDZ_DZGJJS)
                    {
                        return new JGDZ_DZGJJSNode(aWorkUnit as JGDZ_DZGJJS);
                    }
                    else if (aWorkUnit is JGDZ_HCYHCZJS)
                    {
                        return new JGDZ_HCYHCZJSNode(aWorkUnit as JGDZ_HCYHCZJS);
                    }
                    else if (aWorkUnit is JGDZ_JYJJS)
                    {
                        return new JGDZ_JYJJSNode(aWorkUnit as JGDZ_JYJJS);
                    }
                    else if (aWorkUnit is JGDZ_MD)
                    {
                        return new JGDZ_MDNode(aWorkUnit as JGDZ_MD);
                    }
                    else if (aWorkUnit is JGDZ_JJLDXLPT)
                    {
                        return new JGDZ_JJLDXLPTNode(aWorkUnit as JGDZ_JJLDXLPT);
                    }
                    else if (aWorkUnit is JGDZ_GGSJJ)
                    {
                        return new JGDZ_GGSJJNode(aWorkUnit as JGDZ_GGSJJ);
                    }
                    else if (aWorkUnit is JGDZ_JJFHP)
                    {
                        return new JGDZ_JJFHPNode(aWorkUnit as JGDZ_JJFHP);
                    }
                    else
                    {
                        // This is thrown for a WorkUnit type outside the eight handled here.
                        // Nothing catches it in this method, so it leaves the click handler.
                        throw new Exception("没有实现！");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This only defers to the base editor type.
        /// </summary>
        public override Type EditorType
        {
            get
            {
                return base.EditorType;
            }
        }


        /// <summary>
        /// The normal and selected icons are fixed at image-list indexes 1 and 2.
        /// </summary>
        protected override int TheImageIndex
        {
            get
            {
                return 1;
            }
        }

        protected override int TheSelectedImageIndex
        {
            get
            {
                return 2;
            }
        }
    }
}
