/*
 * Carries two text parameters for the main distribution box, a synchro parameter and a
 * voltage-loss rate, both starting empty and stored without parsing or validation.
 */
using System;

namespace GalvaNix.UseElec
{
    /// <summary>
    /// 总配电箱
    /// </summary>
    [Serializable()]
    public class UseElecMainBoxPara
    {
        private string _synchroParameter = string.Empty;//同步参数
        private string _voltageRate = string.Empty;//电压损失率
        public UseElecMainBoxPara()
        {
        }

        public string SynchroParameter 
        {
            get {return _synchroParameter;}
            set { _synchroParameter = value; }
        }
        public string VoltageRate 
        {
            get{return _voltageRate;}
            set{_voltageRate=value;}
        }
        
    }
}
