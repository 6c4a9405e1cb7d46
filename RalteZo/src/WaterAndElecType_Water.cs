/*
 * Defines a sealed WorkUnit tagged WaterAndElec_Water that creates no child objects and reports
 * FunctionTypeEnum.Steel as its function type. Its parameter definitions are loaded on first read
 * into a static dataset, and assigning the property merges the given rows into that cached set.
 */
using System.Windows.Forms;

using log4net;

using ProjectSetting;
using GalvaNix;
using RalteZo.TreeNodes;

namespace RalteZo
{
    public sealed class WaterAndElecType_Water : WorkUnit
    {
        public const string xmlTag = "WaterAndElec_Water";

        /// <summary>
        /// Static, so after the first read every instance reuses the same loaded definitions.
        /// </summary>
        private static ParametersDefineDataSet _dsParaDefines;

         public WaterAndElecType_Water()
            : base()
        {
        }

        public override MyObject CreateChildByTag(string tag, string version)
        {
            return null;
        }

        public override string XmlTag
        {
            get { return xmlTag; }
        }

        public override ParametersDefineDataSet ParametersDefines
        {
            get
            {
                if (_dsParaDefines != null)
                    return _dsParaDefines;
                else
                {
                    _dsParaDefines = new ParametersDefineDataSet();
                    ReadParameterDefine(_dsParaDefines);

                    return _dsParaDefines;
                }
            }
            set
            {
                _dsParaDefines.Merge(value);
            }
        }

        public override FunctionTypeEnum FunctionType
        {
            get { return FunctionTypeEnum.Steel; }
        }
    }
}
