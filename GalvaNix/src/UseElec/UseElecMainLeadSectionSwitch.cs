/*
 * Works out a lead's allowed continuous current and its incoming switch's setting current from a
 * temperature factor and values read from the ElcLead and autoSwitch tables. The constructor
 * parses the outdoor temperature and derives kt from it and the constants Qc and Qn. It then looks
 * up MFZ for the lead type and materials, multiplies the two, and looks up TKIA for the switch
 * type. Later, the Temperature setter recomputes kt and reading SafeCarrayCapability repeats the
 * ElcLead lookup; other setters only store values.
 */
using System;
using System.Windows.Forms;
using ZENTARAWaterAndElecDataAccess;

namespace GalvaNix.UseElec
{
    class UseElecMainLeadSectionSwitch
    {
        /// <summary>
        /// 环境基准温度
        /// </summary>
        public const double Qc = 20;
        /// <summary>
        /// 导体额定温度
        /// </summary>
        public const double Qn = 65;//导体额定温度
        #region 字段
        private string _temperature = string.Empty;//室外温度
        private string _leadName = string.Empty;//导线型号
        private double _safeCarryCapability = 0;//导线允许持续载流量(kτ)
        private double _safeCapability = 0;//导线安全截面
        private string _mainInputLeadSwitch = string.Empty;//进线开关型号
        private double _tkIA = 0;//进线开关的整定电流,保护导体的开关电流
        private string _leakageProtect = string.Empty;
        private string _leadCoreMaterial = string.Empty;
        private string _dielectricMaterial = string.Empty;
        /// <summary>
        /// NaN marks "not set" (no temperature is NaN), and the Qa getter treats it specially.
        /// </summary>
        private double _Qa = double.NaN;//室外环境温度
        private double _kt= -1;
        #endregion
        public UseElecMainLeadSectionSwitch(string temperature, string leadName, string mainInputLeadSwitch, string leadCoreMaterial, string dielectricMaterial,string leakageProtect)
        {
            _temperature = temperature;
            _leadName = leadName;
            _mainInputLeadSwitch = mainInputLeadSwitch;
            _leadCoreMaterial = leadCoreMaterial;
            _dielectricMaterial = dielectricMaterial;
            _leakageProtect = leakageProtect;
            
            
            _Qa = Convert.ToDouble(_temperature);
            // kt = sqrt((Qn - Qa) / (Qn - Qc)) rounded to two places, e.g. 30 degrees gives
            // sqrt(35/45) = 0.8819, stored as 0.88, and 40 gives 0.75; above 65 the ratio is
            // negative, Math.Sqrt returns NaN, and every capacity derived from kt becomes NaN.
            _kt = Math.Round(Math.Sqrt((Qn - Qa) / (Qn - Qc)),2);
            GetSaftCapability(_leadName, _leadCoreMaterial, _dielectricMaterial);//根据导线型号查找
            // Order matters: kt and the MFZ lookup must both run first, otherwise this product
            // uses the initial 0 capacity or the -1 factor.
            _safeCarryCapability =_kt * _safeCapability; //导线允许载流量= 导线最大允许温度-环境温度 /导线最大允许温度-环境基准温度* 载流量
            GetTKIAByleadName(_mainInputLeadSwitch);//根据开关型号查找整定电流
        }
        #region 属性
        /// <summary>
        /// 室外温度
        /// </summary>
        public string Temperature
        {
            get { return _temperature; }
            // Keeps _Qa and _kt in step with the new text under the same parsing and NaN rules as
            // the constructor, but the stored capacity is only recalculated when
            // SafeCarrayCapability is read.
            set { _temperature = value; _Qa = Convert.ToDouble(_temperature); _kt = Math.Round(Math.Sqrt((Qn - Qa) / (Qn - Qc)),2); }
        }
        public string LeadName
        {
            get{return _leadName;}
            set{_leadName=value;}
            
        }
        /// <summary>
        /// 获得安全截面
        /// </summary>
        /// <param name="name"></param>
        /// <param name="leadCoreMaterial"></param>
        /// <param name="dielectricMaterial"></param>
        public void GetSaftCapability(string name,string leadCoreMaterial,string dielectricMaterial)
        {
            try
            {
                DataBase dataBase = new DataBase();
                string sql = "select MFZ from ElcLead where Type = '" + EscapeQuote(name) + "' and DxCl='" + EscapeQuote(leadCoreMaterial) + "' and JyCl='" + EscapeQuote(dielectricMaterial) + "'";
                object obj = dataBase.ExecuteSchema(sql);
                // A null result leaves _safeCapability as it was, which is 0 on first use or the
                // previous lead's value after a later call.
                if (obj != null)
                {
                    _safeCapability = Convert.ToDouble(obj);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// 导线允许载流量=安全载流量*安全温度系数 ...校验
        /// </summary>
        public double SafeCarrayCapability
        {
            get
            {
                // Every read goes back to the database, so the result reflects the current
                // LeadName and materials rather than the values given to the constructor.
                GetSaftCapability(LeadName, LeadCoreMaterial, DielectricMaterial);
                _safeCarryCapability = _kt * _safeCapability;
                return _safeCarryCapability;
            }
        }
        /// <summary>
        /// 进线开关型号
        /// </summary>
        public string MainInputLeadSwitch
        {
            get { return _mainInputLeadSwitch; }
            set { _mainInputLeadSwitch = value; }
        }
        /// <summary>
        /// 保护导体的开关额定电流
        /// </summary>
        public double TkIA
        {
            get { return _tkIA; }
            set { _tkIA = value; }

        }
        /// <summary>
        /// 漏电保护设备
        /// </summary>
        public string LeakageProject
        {
            get { return _leakageProtect; }
            set { _leakageProtect = value; }
        }
        /// <summary>
        /// 导线芯材料类型
        /// </summary>
        public string LeadCoreMaterial
        {
            get { return _leadCoreMaterial; } 
            set { _leadCoreMaterial = value; }
        }
        /// <summary>
        /// 绝缘材料类型
        /// </summary>
        public string DielectricMaterial
        {
            get { return _dielectricMaterial; } 
            set { _dielectricMaterial = value; }
        }
        /// <summary>
        /// 室外环境温度
        /// </summary>
        public double Qa
        {
            get
            {
                // Reading Qa before a temperature is set opens a message box and falls back to 40.
                if (double.IsNaN(_Qa))
                {
                    MessageBox.Show("请设置室外温度！");
                    return 40;
                }
                else
                    return _Qa;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 根据开关线型=名称查找开关对应的整定电流
        /// </summary>
        /// <param name="name"></param>
        public void GetTKIAByleadName(string name)
        {
            DataBase dataBase = new DataBase();
            // Single quotes are removed from the switch type here rather than doubled as in
            // GetSaftCapability, so a type containing a quote is looked up without it; a null name
            // throws NullReferenceException.
            name=name.Replace("'","");
            string sql ="select TKIA from autoSwitch where Type ='"+name  +"'";
            object obj =  dataBase.ExecuteSchema(sql);
            if (obj != null)
            {
                _tkIA = Convert.ToDouble(obj);
            }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeQuote(string value)
        {
            // Null is returned unchanged; otherwise each single quote is doubled, e.g. O'x becomes
            // O''x.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }
        #endregion
    }
}
