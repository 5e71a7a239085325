using System;
using System.Xml;
using System.Xml.XPath;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Builds an XML document element by element for a writer class (WorkforceReports's
    /// RosterContainerXmlGenerator): elements are created, filled with child values and attributes,
    /// and appended to their parent or, for the root, to the document.
    /// </summary>
    public class BaseXmlWriter
    {
        private XmlDocument m_document = new XmlDocument();

        public XmlDocument Document
        {
            get { return m_document; }
        }

        /// <summary>Starts a new, empty document.</summary>
        public void Clear()
        {
            m_document = new XmlDocument();
        }

        public IXPathNavigable CreateElement(string name)
        {
            return m_document.CreateElement(name);
        }

        /// <summary>Adds a child element holding the value's text (empty for null).</summary>
        public void WriteWideString(IXPathNavigable parent, string name, object value)
        {
            XmlElement element = m_document.CreateElement(name);
            element.InnerText = Convert.ToString(value);
            ((XmlNode)parent).AppendChild(element);
        }

        public void WriteAttribute(IXPathNavigable element, string name, string value)
        {
            ((XmlElement)element).SetAttribute(name, value);
        }

        public void AppendChild(IXPathNavigable parent, IXPathNavigable child)
        {
            ((XmlNode)parent).AppendChild((XmlNode)child);
        }

        /// <summary>Appends the element to the document itself, as its root.</summary>
        public void AppendChild(IXPathNavigable child)
        {
            m_document.AppendChild((XmlNode)child);
        }
    }
}
