namespace OtherWork
{
    /// <summary>
    /// 塔吊验算: no unit type of the tower crane exists; it holds folders (base Group).
    /// </summary>
    public class TDWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "TDWorkGroup";

        public TDWorkGroup()
        {
        }

        public override string XmlTag => Tag;
    }
}
