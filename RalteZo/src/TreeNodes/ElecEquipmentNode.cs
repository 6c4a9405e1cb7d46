/*
 * Holds one piece of electrical equipment as twelve plain strings and converts it to and from XML.
 * SaveBaseInfoToXml appends one Equipment element with twelve named children. ReadBasicInfoFromXml
 * is the matching reader, but it handles one child element per call and reports whether it
 * recognized the name. No value is parsed or checked, so numbers stay in whatever text form they
 * were given, and empty fields are written as empty elements. The class derives from no base type,
 * so it is not itself a tree node.
 */
using System;

using System.Windows.Forms;
using System.Xml;

namespace RalteZo.TreeNodes
{
    internal class ElecEquipmentNode
    {
        /// <summary>
        /// Every field starts as an empty string, so a default-constructed object writes twelve
        /// empty child elements.
        /// </summary>
        private string _machineName = string.Empty;
        private string _mType = string.Empty;
        private string _p1 = string.Empty;
        private string _k = string.Empty;
        private string _maCos = string.Empty;
        private string _mp = string.Empty;
        private string _shj = string.Empty;
        private string _selSwitch = string.Empty;
        private string _groupID = string.Empty;
        private string _counts = string.Empty;
        private string _machineGuid = string.Empty;
        private string _nodeType = string.Empty;

        public string MachineName
        {
            get { return _machineName; }
            set { _machineName = value; }
        }

        public string MType
        {
            get { return _mType; }
            set { _mType = value; }
        }

        public string P1
        {
            get { return _p1; }
            set { _p1 = value; }
        }

        public string K
        {
            get { return _k; }
            set { _k = value; }
        }

        public string MaCos
        {
            get { return _maCos; }
            set { _maCos = value; }
        }

        public string Mp
        {
            get { return _mp; }
            set { _mp = value; }
        }

        public string Shj
        {
            get { return _shj; }
            set { _shj = value; }
        }

        public string SelSwitch
        {
            get { return _selSwitch; }
            set { _selSwitch = value; }
        }

        public string GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        public string Counts
        {
            get { return _counts; }
            set { _counts = value; }
        }

        public string MachineGuid
        {
            get { return _machineGuid; }
            set { _machineGuid = value; }
        }

        public string NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        public ElecEquipmentNode()
        {
        }

        /// <summary>
        /// Copies the twelve arguments in order into the fields. The guid parameter fills
        /// MachineGuid, which is written as the Guid element. No argument is checked.
        /// </summary>
        public ElecEquipmentNode(string machineName, string mType, string p1, string k, string maCos, string mp, string shj, string selSwitch, string groupID, string counts, string guid, string nodeType)
        {
            _machineName = machineName;
            _mType = mType;
            _p1 = p1;
            _k = k;
            _maCos = maCos;
            _mp = mp;
            _shj = shj;
            _selSwitch = selSwitch;
            _groupID = groupID;
            _counts = counts;
            _machineGuid = guid;
            _nodeType = nodeType;
        }

        /// <summary>
        /// Writes the fields into a new Equipment element appended to current. Element names follow
        /// the properties, except that MachineName is written as Name and MachineGuid as Guid; K is
        /// written before P1. Any exception is logged and swallowed, so a failure partway through
        /// leaves a partly filled Equipment element in the document.
        /// </summary>
        public void SaveBaseInfoToXml(XmlDocument xmlDoc, XmlNode current, string version)
        {
            try
            {
                XmlElement be = xmlDoc.CreateElement("Equipment");
                XmlNode beNode = current.AppendChild(be);

                XmlElement child = xmlDoc.CreateElement("Name");
                child.InnerText = _machineName;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("MType");
                child.InnerText = _mType;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("K");
                child.InnerText = _k;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("P1");
                child.InnerText = _p1;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("MaCos");
                child.InnerText = _maCos;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("Mp");
                child.InnerText = _mp;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("Shj");
                child.InnerText = _shj;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("SelSwitch");
                child.InnerText = _selSwitch;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("GroupID");
                child.InnerText = _groupID;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("Counts");
                child.InnerText = _counts;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("Guid");
                child.InnerText = _machineGuid;
                beNode.AppendChild(child);

                child = xmlDoc.CreateElement("NodeType");
                child.InnerText = _nodeType;
                beNode.AppendChild(child);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        /// <summary>
        /// Matches current by element name, stores its InnerText in the matching field and returns
        /// true. Any other name, including Equipment itself, returns false and changes nothing.
        /// Because one call handles one element, the fields are filled by calling it for each child
        /// of an Equipment element, and the order of those children does not matter. A repeated
        /// element overwrites the earlier value.
        /// </summary>
        public bool ReadBasicInfoFromXml(XmlNode current, string version)
        {
            try
            {
                switch (current.Name)
                {
                    case "Name":
                        _machineName = current.InnerText;
                        return true;
                    case "MType":
                        _mType = current.InnerText;
                        return true;
                    case "P1":
                        _p1 = current.InnerText;                        
                        return true;
                    case "K":
                        _k = current.InnerText;
                        return true;
                    case "MaCos":
                        _maCos = current.InnerText;
                        return true;
                    case "Mp":
                        _mp = current.InnerText;
                        return true;
                    case "Shj":
                        _shj = current.InnerText;
                        return true;
                    case "SelSwitch":
                        _selSwitch = current.InnerText;
                        return true;
                    case "GroupID":
                        _groupID = current.InnerText;
                        return true;
                    case "Counts":
                        _counts = current.InnerText;
                        return true;
                    case "Guid":
                        _machineGuid = current.InnerText;
                        return true;
                    case "NodeType":
                        _nodeType = current.InnerText;
                        return true;
                    default:
                        return false;
                }
            }
            catch(Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
                return false;
            }
        }


    }
}
