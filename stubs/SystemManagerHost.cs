// Stand-in for the System Manager host's own objects, which can't be had here: a box tree item
// backed by a box XML file and a system manager whose target net id comes from the setting
// SYSMAN_TARGET_NETID. The host example and the tests hand these to the plug-in as the host would.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using TCatSysManagerLib;

namespace SystemManagerHost
{
    public class SystemManager : ITcSysManager2
    {
        public string GetTargetNetId()
        {
            return Environment.GetEnvironmentVariable("SYSMAN_TARGET_NETID") ?? "127.0.0.1.1.1";
        }
    }

    /// <summary>A box of the I/O tree whose XML is the box file.</summary>
    public class BoxTreeItem : ITcSmTreeItem
    {
        private readonly string m_sPath;

        public BoxTreeItem(string path)
        {
            m_sPath = path;
        }

        public int ItemType
        {
            get { return (int)TREEITEMTYPES.TREEITEMTYPE_BOX; }
        }

        public string ProduceXml(bool bRecursive)
        {
            return File.ReadAllText(m_sPath);
        }

        /// <summary>
        /// Writes the XML into the box file. The host produces the process data itself, so XML
        /// handed back without ProcessData keeps the box's own; NoCompare is a hint to the host only.
        /// </summary>
        public void ConsumeXml(string bstrXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(bstrXml);
            doc.DocumentElement.RemoveAttribute("NoCompare");
            XmlNode slave = doc.SelectSingleNode("/TreeItem/EtherCAT/Slave");
            XmlNode processData = Load().SelectSingleNode("/TreeItem/EtherCAT/Slave/ProcessData");
            if (slave != null && processData != null && slave.SelectSingleNode("ProcessData") == null)
                slave.AppendChild(doc.ImportNode(processData, true));
            doc.Save(m_sPath);
        }

        /// <summary>
        /// Finds a process data variable by "PDO name^entry name", as the host's tree names it.
        /// </summary>
        public ITcSmTreeItem LookupChild(string bstrName)
        {
            string[] names = bstrName.Split('^');
            foreach (XmlNode entry in Load().SelectNodes("/TreeItem/EtherCAT/Slave/ProcessData/*/Entry"))
            {
                if (names.Length == 2 && entry.SelectSingleNode("../Name").InnerText == names[0]
                    && entry.SelectSingleNode("Name").InnerText == names[1])
                    return new VariableTreeItem(entry);
            }
            throw new COMException("Item not found: " + bstrName, unchecked((int)0x80070057));
        }

        private XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(m_sPath);
            return doc;
        }
    }

    /// <summary>
    /// A process data variable of the box. Its XML names the variable it is linked with, taken
    /// from the entry's LinkedWith element in the box file; an entry without one is not linked.
    /// </summary>
    public class VariableTreeItem : ITcSmTreeItem
    {
        private readonly XmlNode m_Entry;

        public VariableTreeItem(XmlNode entry)
        {
            m_Entry = entry;
        }

        public int ItemType
        {
            get { return 0; }
        }

        public string ProduceXml(bool bRecursive)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TreeItem><ItemName/><VarDef><LinkedWith/></VarDef></TreeItem>");
            XmlNode link = m_Entry.SelectSingleNode("LinkedWith");
            doc.SelectSingleNode("/TreeItem/ItemName").InnerText = m_Entry.SelectSingleNode("Name").InnerText;
            doc.SelectSingleNode("/TreeItem/VarDef/LinkedWith").InnerText = (link == null) ? "" : link.InnerText;
            return doc.OuterXml;
        }

        public void ConsumeXml(string bstrXml)
        {
            throw new NotSupportedException();
        }

        public ITcSmTreeItem LookupChild(string bstrName)
        {
            throw new NotSupportedException();
        }
    }
}
