/*
 * Implements the electricity work unit. It links a work unit to an ElecTree of its electricity
 * plan, runs the load calculation over the tree's XML, and turns the results into report fields.
 * LoadElecTree must run before UseElecTree returns a tree. DoCalculate must succeed before report
 * tables and texts carry results, because GetReportFieldInfo reads the three result collections
 * that DoCalculate replaces. The IsBS flag decides whether report headings get HTML font markup or
 * a Font object. Parameter definitions are read once and cached in a static field shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using ProjectSetting;
using RalteZo.TreeNodes;
using GalvaNix.UseElec;


namespace RalteZo
{
    public sealed class WaterAndElecType_Elec : WorkUnit
    {
        /// <summary>
        /// Tag returned by XmlTag for this work unit.
        /// </summary>
        public const string xmlTag = "WaterAndElec_Elec";
        /// <summary>
        /// Path of the tree's XML file, set by LoadElecTree from the work unit's ID under
        /// UseElecFolder. DoCalculate() and the equipment load report read it.
        /// </summary>
        private string _useElecXmlFile = string.Empty;

        /// <summary>
        /// XML text of the tree that is handed to the equipment load report. This class only stores
        /// it.
        /// </summary>
        private string _useElecXmlStr = string.Empty;
        public string UseElecXmlStr
        {
            get { return _useElecXmlStr; }
            set { _useElecXmlStr = value; }
        }
        /// <summary>
        /// When true, report headings are wrapped in HTML font tags instead of getting a Font.
        /// </summary>
        private bool _isBS = false;

        /// <summary>
        /// Null until LoadElecTree runs.
        /// </summary>
        private ElecTree _useElecTree = null;
        /// <summary>
        /// Calculation results start empty, and a successful DoCalculate replaces each of them as a
        /// whole.
        /// </summary>
        private ProjectParameter _paraItems = new ProjectParameter();
        private List<CalResultItem> _calItems = new List<CalResultItem>();
        private List<UseElecEquipments> _equipItems = new List<UseElecEquipments>();

        public bool IsBS
        {
            get { return _isBS; }
            set { _isBS = value; }
        }

        public WaterAndElecType_Elec()
        { 
        }

        public override string XmlTag
        {
            get { return xmlTag; }
        }

        public override MyObject CreateChildByTag(string tag, string version)
        {
            return null;
        }

        /// <summary>
        /// Static, so the first instance to read ParametersDefines loads the definitions for every
        /// instance of this type.
        /// </summary>
        private static ParametersDefineDataSet _dsParaDefines;
        /// <summary>
        /// 工作单元的参数定义
        /// </summary>
        public override ParametersDefineDataSet ParametersDefines
        {
            get
            {
                if (_dsParaDefines != null) return _dsParaDefines;
                _dsParaDefines = new ParametersDefineDataSet(); 
                this.ReadParameterDefine(_dsParaDefines);
                return _dsParaDefines;
            }
            // Merges the given set into the cached one rather than replacing it.
            set
            {
                _dsParaDefines.Merge(value);
            }
        }

        public string UseElecXmlFile
        {
            get
            {
                return _useElecXmlFile;
            }
            set
            {
                _useElecXmlFile = value;
            }
        }

        /// <summary>
        /// Builds the folder path from the application base directory and creates the folder when
        /// it is missing. Every read can therefore touch the file system.
        /// </summary>
        public string UseElecFolder
        {
            get
            {
                string dirPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\用电工程\\";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                return dirPath;
            }
        }

        public ElecTree UseElecTree
        {
            get
            {
                return _useElecTree;
            }
        }

        public void LoadXml()
        {                                   
        }

        #region 绑定用电工程

        /// <summary>
        /// Sets the file path from ID: an ID of abc gives 用电工程\abc.xml under the base directory. It
        /// then builds the tree with this work unit, so the tree comes from the Field_Tree field
        /// and is mirrored into that file. Calling it again replaces the tree object.
        /// </summary>
        public void LoadElecTree()
        {
            _useElecXmlFile = UseElecFolder + this.ID + ".xml";
            _useElecTree = new ElecTree(_useElecXmlFile,this);
        }      

        #endregion

        #region 工程计算
        public ProjectParameter ParaItems
        {
            get { return _paraItems; }
            set { _paraItems = value; }
        }
        public List<CalResultItem> CalItems
        {
            get { return _calItems; }
            set { _calItems = value; }
        }
        public List<UseElecEquipments> EquipItems
        {
            get { return _equipItems; }
            set { _equipItems = value; }
        }

        /// <summary>
        /// Calculates from the XML file at UseElecXmlFile. On success the three result collections
        /// are replaced by the calculator's lists. On failure the earlier results stay and false is
        /// returned.
        /// </summary>
        public bool DoCalculate()
        {
            UseWaterAndElec_ElecCal cal = new UseWaterAndElec_ElecCal(this.UseElecXmlFile);
            if (cal.DoCalulate())
            {
                _paraItems = cal.ProjectPara;
                _calItems = cal.ResultItems;
                _equipItems = cal.EquipmentStatisticList;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Works like DoCalculate() but starts from XML text and passes version to the calculation,
        /// while the calculator itself is constructed with "1.0". errorMsg is empty on entry and
        /// afterwards holds whatever the calculator reports.
        /// </summary>
        public bool DoCalculate(string electreeXml, out string errorMsg, string version)
        {
            errorMsg = string.Empty;
            UseWaterAndElec_ElecCal cal = new UseWaterAndElec_ElecCal(electreeXml, "1.0");
            if (cal.DoCalulate(out errorMsg, version))
            {
                _paraItems = cal.ProjectPara;
                _calItems = cal.ResultItems;
                _equipItems = cal.EquipmentStatisticList;
                return true;
            }
            else
                return false;
        }
        #endregion

        #region 报表取值
        /// <summary>
        /// Checks tag prefixes in a fixed order, and the first match fills rptResult and returns
        /// true. Only when no prefix matches are the exact Field_ tags tried, and after them the
        /// base class. The prefix tests are case-sensitive, so fxItem and FXImage go to different
        /// branches. Headings use bold 黑体: 16px or 14 point for GanLead, mainLeadItem and
        /// TransItem, and 14px or 12 point for the others. Selection, EquipmentBurthen and
        /// EquipmentTitle use regular 宋体 12. Any exception is logged and false returned.
        /// </summary>
        public override bool GetReportFieldInfo(string tag, ReportResult rptResult)
        {
            try
            {
                if (tag.StartsWith("EquipmentBurthen"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("EquipmentTitle"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("GanLead"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    // In BS mode the heading markup goes into result and ft stays unset; otherwise
                    // result stays plain text and ft is set.
                    if (this._isBS)
                    {//增加空格防止表格重叠                        
                        rptResult.result = "<font style='font-family:黑体;font-size:16px; font-weight:bold;'>" + rptResult.result + "<br></font>";
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 14, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("EquipItem"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    if (this._isBS)
                    {
                        rptResult.result = "<font style='font-family:黑体;font-size:14px; font-weight:bold;'>" + rptResult.result + "</font>";
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 12, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("EquipSelection"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("fxItem"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    if (this._isBS)
                    {//导出BS版试图只使用table内部格式，table标题用特殊样式代替                        
                        rptResult.result = "<font style='font-family:黑体;font-size:14px; font-weight:bold;'>" + rptResult.result + "</font>";
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 12, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("fxSelection"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }              
                if (tag.StartsWith("GXItem"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    if (this._isBS)
                    {
                        rptResult.result = "<font style='font-family:黑体;font-size:14px; font-weight:bold;'>" + rptResult.result + "</font>";
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 12, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("GXSelection"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("mainLeadItem"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    if (this._isBS)
                    {//导出BS版试图只使用table内部格式，table标题用特殊样式代替                        
                        rptResult.result = "<font style='font-family:黑体;font-size:16px; font-weight:bold;'>" + rptResult.result + "</font>";                                        
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 14, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("mainLeadSelection"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("TransItem"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    if (this._isBS)
                    {//导出BS版试图只使用table内部格式，table标题用特殊样式代替
                        rptResult.result = "<font style='font-family:黑体;font-size:16px; font-weight:bold;'>" + rptResult.result + "</font>";
                    }
                    else
                    {
                        rptResult.ft = new System.Drawing.Font("黑体", 14, FontStyle.Bold);
                    }
                    return true;
                }
                if (tag.StartsWith("TransSelection"))
                {
                    rptResult.result = BookFormetString.GetByTag(tag);
                    rptResult.ft = new System.Drawing.Font("宋体", 12);
                    return true;
                }
                if (tag.StartsWith("FXImage"))
                {
                    // Image tags switch the result type to Image and fill img instead of result.
                    rptResult.type = RtfType.Image;
                    rptResult.img = DrawImage.GetByTag(tag);
                    return true;
                }            
                if (tag.StartsWith("FXTOSBImage"))
                {
                    rptResult.type = RtfType.Image;
                    rptResult.img = DrawImage.GetByTag(tag);
                    return true;
                }  
                // Exact tags build whole sections from the calculation results. They reflect the
                // last successful DoCalculate, or empty lists before any.
                switch (tag)
                {
                    case "Field_EquipmentList":   //------电气设备表
                        rptResult.type = RtfType.Table;
                        // A table is passed as the single element of extion1 rather than through
                        // result.
                        rptResult.extion1 = new object[1] { BookFormetString.SetEquipmentTable(this._equipItems) };
                        return true;                    
                    case "Field_UseElecBurthen":    //------用电设备负荷表
                        rptResult.result = BookFormetString.SetUseElecBurthen(this._equipItems, this._useElecXmlFile, this._useElecXmlStr, this._isBS);
                        rptResult.ft = new System.Drawing.Font("宋体", 14);
                        return true;
                    case "Field_GanLead":      //-------------导线截面选择
                        rptResult.result = BookFormetString.SetGanLead(this._equipItems, this._calItems, this._paraItems, this._isBS);
                        return true;
                    case "Field_MainLead":     //-------------主干导线截面的选择说明    
                        rptResult.result = BookFormetString.SetMainLead(this._paraItems, this._calItems,this.IsBS);
                        return true;
                    case "Field_TransFormer":  //-------------变电设备容量与选择话
                        rptResult.result = BookFormetString.SetTransFormer(this._calItems);
                        return true;
                    case "Field_Image":
                        rptResult.type = RtfType.Image;
                        rptResult.img = DrawImage.DrawZXImage(this._calItems);
                        return true;
                    case "Field_ImageStr":
                        rptResult.result = DrawImage.SetImageFlag(this._calItems);
                        return true;
                    default:
                        // Unknown tags go to WorkUnit's own handling.
                        return base.GetReportFieldInfo(tag, rptResult);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Identifies this work unit as the electricity function.
        /// </summary>
        public override FunctionTypeEnum FunctionType
        {
            get { return FunctionTypeEnum.WE_Elec; }
        }
    }
}
