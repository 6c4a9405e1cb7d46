using System;

namespace GalvaNix.UseElec
{
    /// <summary>
    /// Has no fields. It exists so CalResultItem can carry a sub-box parameter object, which
    /// serializes as empty.
    /// </summary>
    [Serializable()]
    public class UseElecFenBoxPara
    {
       
        public UseElecFenBoxPara() { }

       
    }
}
