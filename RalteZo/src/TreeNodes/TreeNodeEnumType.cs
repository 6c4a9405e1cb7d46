/*
 * Numbers the three tree node kinds, with the root at zero.
 */
namespace RalteZo.TreeNodes
{
    public enum TreeNodeEnumType
    {
        ElecRootNode = 0,       //根节点
        ElecSubLine,            //子线路工况节点
        ElecSubSection          //子支线项目
    }
}
