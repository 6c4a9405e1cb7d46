/*
 * Wraps an electrical object as a tree node: it hands the object to the base WorkUnitNode and
 * keeps its own typed reference. Each read of the context menu builds a new rename, separator,
 * delete menu. The node uses fixed icon indices and names WaterAndElecUI_ElecMainForm as its
 * editor type.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;

using RalteZo;

namespace TorviNia
{
  public class WaterAndElecUI_ElecNode : UIBase.WorkUnitNode
  {
    public RalteZo.WaterAndElecType_Elec Elec
    {
      get
      {
        return _elec;
      }
      set
      {
        _elec = value;
      }
    }
    /// <summary>
    /// Set by the constructor and by the Elec setter, which changes only this field and not the
    /// object given to the base constructor.
    /// </summary>
    private WaterAndElecType_Elec _elec = null;

    /// <summary>
    /// 构造函数，参数为电气对象
    /// </summary>
    /// <param name="elec"></param>
    public WaterAndElecUI_ElecNode(WaterAndElecType_Elec elec)
      : base(elec)
    {
      _elec = elec;
    }

    /// <summary>
    /// 右键菜单：重命名、删除
    /// </summary>
    public override ContextMenu ContextMenu
    {
      get
      {
        //返回右键菜单

        //加载重命名
        ContextMenu contextMenu1 = new ContextMenu();
        contextMenu1.MenuItems.Add(RenameItem);
        // A caption of "-" makes this WinForms item a separator line between rename and delete.
        MenuItem menuItem1 = new MenuItem("-");
        contextMenu1.MenuItems.Add(menuItem1);
        contextMenu1.MenuItems.Add(DeleteItem);
        return contextMenu1;
      }
      set
      {
        base.ContextMenu = value;
      }
    }

    /// <summary>
    /// 设定这个树节点对象图标的类型
    /// </summary>
    protected override int TheImageIndex
    {
      // Constant image-list index: the node shows image 1 when not selected and image 2 when
      // selected.
      get { return 1; }
    }
    protected override int TheSelectedImageIndex
    {
      get { return 2; }
    }

    /// <summary>
    /// 创建节点
    /// </summary>
    /// <param name="child"></param>
    /// <returns></returns>
    public override UIBase.MyTreeNodeBase CreateChildNode(ProjectSetting.MyObject child)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// 编辑的体类型
    /// </summary>
    public override Type EditorType
    {
      get
      {
        return typeof(WaterAndElecUI_ElecMainForm);
      }
    }
  }
}
