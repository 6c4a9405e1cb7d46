/*
 * Stores the figures for one node of the electricity-use calculation as a serializable record,
 * with numeric values such as power, currents and capacity kept as text for callers to parse and
 * format. Each instance gets a fresh GUID string when constructed. The box, equipment and lead
 * parameter objects are created up front, so they start non-null. Two lists of the same type let
 * an item carry further CalResultItem entries, but they start null and must be assigned before
 * use. All other state is plain get/set with no validation or derived values.
 */
using System;
using System.Collections.Generic;

namespace GalvaNix.UseElec
{
    /// <summary>
    /// [Serializable] covers the whole object graph, so every type held in a field, including the
    /// nested parameter objects and the child lists, must itself be serializable or serializing an
    /// item fails.
    /// </summary>
    [Serializable()]
    public class CalResultItem
    {
        /// <summary>
        /// Left at default(EnumNodeType), the enum's zero value, until a caller assigns NodeType.
        /// </summary>
        private EnumNodeType _nodeType;//节点类型
        private string _guid = null;
        private string _name = string.Empty;
        private string _power = string.Empty;
        private string _ia = string.Empty;
        private string _transformer = string.Empty;
        private string _capability = string.Empty;
        private string _lead = string.Empty;
        private string _switch = string.Empty;
        private string _fusion = string.Empty;
        private string _leakagePro = string.Empty;
        private string _groupId = string.Empty;
        private string _selSwitch = string.Empty;
        /// <summary>
        /// Defaults to 1, so an item that is never given a count behaves as a single unit rather
        /// than zero.
        /// </summary>
        private int _count = 1;
        /// <summary>
        /// These four objects are created with every item and replaced wholesale through their
        /// setters; a setter accepts null unchecked, so MainBoxPara, FenBoxPara, EquipItem or
        /// GanLeadPara can read back null after such an assignment.
        /// </summary>
        private UseElecMainBoxPara _mainBoxPara = new UseElecMainBoxPara();
        private UseElecFenBoxPara _fenBoxPara = new UseElecFenBoxPara();
        private UseElecEquipments _equipItem = new UseElecEquipments();
        private UseElecGanLeadPara _ganLeadPara = new UseElecGanLeadPara();
        private string _safeCarryCapability = string.Empty;
        private string _tkIA = string.Empty;
        private string _cal_Ia = string.Empty;
        /// <summary>
        /// Unlike the parameter objects, both lists start null; code that appends to
        /// Cal_GroupEquipsItems or Cal_FxToEquipItems has to create the list first or it throws
        /// NullReferenceException.
        /// </summary>
        private List<CalResultItem> _cal_GroupEquipsItems = null;
        private List<CalResultItem> _cal_FxToEquipItems = null;
        public CalResultItem()
        {
            // Each new item gets a distinct GUID string, so two items built separately never share
            // an identifier unless Guid is later overwritten.
            _guid = System.Guid.NewGuid().ToString();
        }
        #region 属性
        /// <summary>
        /// 节点唯一标记，附加属性
        /// </summary>
        public string Guid
        {
            get{ return _guid;}
            // The setter accepts any string, including null or a copy of another item's value, so
            // identifiers stay unique only while callers keep the constructor's value.
            set{_guid=value;}
        }
        /// <summary>
        /// 保护开关整定电流(进线开关的整定电流,保护导体的开关电流)
        /// </summary>
        public string TKIA
        {
            get{ return _tkIA;}
            set{_tkIA=value;}
        }
        /// <summary>
        /// 设备分组名称
        /// </summary>
        public string Name 
        {
            get{ return _name;}
            set{ _name=value;}
        }
        /// <summary>
        /// 容量P=∑(Pjs),单位KW
        /// </summary>
        public string Capability 
        { 
            get{ return _capability;}
            set{ _capability=value;}
        }
        /// <summary>
        /// 节点类型
        /// </summary>
        public EnumNodeType NodeType 
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }
        /// <summary>
        /// 功率 标准
        /// </summary>
        public string Power 
        {
            get{return _power;}
            set{_power=value;}
        }
        /// <summary>
        /// 额定电流
        /// </summary>
        public string Ia 
        {
            get { return _ia; }
            set { _ia = value; }
        }
        /// <summary>
        /// 变压器
        /// </summary>
        public string Transformer 
        {
            get{return _transformer;}
            set{_transformer=value;}
        }
        /// <summary>
        /// 导线
        /// </summary>
        public string Lead 
        {
            get{ return _lead;}
            set{ _lead=value;}
        }
        /// <summary>
        /// 开关
        /// </summary>
        public string Switch 
        {
            get{ return _switch;}
            set{ _switch=value;}
        }
        /// <summary>
        /// 熔断器
        /// </summary>
        public string Fusion 
        {
            get{ return _fusion;}
            set{ _fusion=value;}
        }
        /// <summary>
        /// 漏电保护
        /// </summary>
        public string LeakagePro 
        {
            get{ return _leakagePro;}
            set{ _leakagePro=value;}
        }
        /// <summary>
        /// 分组编号
        /// </summary>
        public string GroupId 
        {
            get { return _groupId; } 
            set { _groupId = value; }
        }
        /// <summary>
        /// 分组数量
        /// </summary>
        public int Count 
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// 导线允许载流量
        /// </summary>
        public string SafeCarryCapability 
        {
            get { return _safeCarryCapability; }
            set { _safeCarryCapability = value; }
        }
        /// <summary>
        /// 通用字段，开关的型号
        /// </summary>
        public string SelSwitch 
        {
            get { return _selSwitch; }
            set { _selSwitch = value; }
        }
        /// <summary>
        /// 总配电箱的特殊参数对象
        /// </summary>
        public UseElecMainBoxPara MainBoxPara 
        {
            get { return _mainBoxPara; }
            set { _mainBoxPara = value; }
        }
        /// <summary>
        /// 分配电箱的特殊参数对象
        /// </summary>
        public UseElecFenBoxPara FenBoxPara 
        {
            get { return _fenBoxPara; }
            set { _fenBoxPara = value; }
        }
        /// <summary>
        /// 设备的一些特殊参数对象
        /// </summary>
        public UseElecEquipments EquipItem 
        {
            get { return _equipItem; }
            set { _equipItem = value; }
        }
        public UseElecGanLeadPara GanLeadPara 
        {
            get { return _ganLeadPara; }
            set { _ganLeadPara = value; }
        }
        /// <summary>
        /// 附加
        /// </summary>
        public List<GalvaNix.UseElec.CalResultItem> Cal_GroupEquipsItems 
        {
            get { return _cal_GroupEquipsItems; }
            set { _cal_GroupEquipsItems = value; }
        }
        /// <summary>
        /// 附加
        /// </summary>
        public List<GalvaNix.UseElec.CalResultItem> Cal_FxToEquipItems 
        {
            get { return _cal_FxToEquipItems; }
            set { _cal_FxToEquipItems = value; }
        }
        /// <summary>
        /// 额定电流 计算值
        /// </summary>
        public string Cal_Ia 
        {
            get { return _cal_Ia; }
            set { _cal_Ia = value; }
        }
        #endregion
    }
}
