/*
 * Reads a fixed data XML file into a FixedData object. Parse walks the root element's children and
 * hands each one, by case-insensitive name, to a helper that builds the lookup, the insert or
 * update SQL, or the records; it skips unrecognised elements. FixedData flags key fields as
 * records are added, so a records element only gets key flags if a lookupquery element comes
 * before it in the file. A repeated lookupquery, insertquery or updatequery element replaces the
 * earlier one, while repeated records elements accumulate.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using log4net;

namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class XmlReader
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(XmlReader));
        /// <summary>
        /// Uses the inner text of an sql child as the query text, the last one winning. Each
        /// element under a parameters child becomes a Parameter from its name and type attributes,
        /// in document order; other attributes are ignored.
        /// </summary>
        private CustomSql ParseCustomSql(XmlNode node)
        {
            CustomSql customSql = new CustomSql();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name.Equals("sql", System.StringComparison.OrdinalIgnoreCase))
                {
                    customSql.Text = child.InnerText;
                }
                else if (child.Name.Equals("parameters", System.StringComparison.OrdinalIgnoreCase))
                {
                    foreach (XmlNode parameterNode in child.ChildNodes)
                    {
                        // Skips text, whitespace and comment nodes so only elements become
                        // parameters.
                        if (parameterNode.NodeType != XmlNodeType.Element) continue;
                        Parameter parameter = new Parameter();
                        foreach (XmlAttribute attribute in parameterNode.Attributes)
                        {
                            if (attribute.Name.Equals("name", System.StringComparison.OrdinalIgnoreCase))
                            {
                                parameter.Name = attribute.InnerText;
                            }
                            else if (attribute.Name.Equals("type", System.StringComparison.OrdinalIgnoreCase))
                            {
                                parameter.Type = attribute.InnerText;
                            }
                        }
                        customSql.AddParameter(parameter);
                    }
                }
            }
            return customSql;
        }

        private Lookup ParseLookup(XmlNode node)
        {
            Lookup lookup = new Lookup();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name.Equals("sql", System.StringComparison.OrdinalIgnoreCase))
                {
                    lookup.Sql = child.InnerText;
                }
                else if (child.Name.Equals("key", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The key name comes from the first attribute, whatever that attribute is
                    // called.
                    XmlAttribute attribute = child.Attributes[0];

                    lookup.AddKey(attribute.InnerText);
                }
            }
            return lookup;
        }

        /// <summary>
        /// Every attribute overwrites Name, so the last one wins: &lt;field name="A"
        /// alias="B"&gt;x&lt;/field&gt; gives Name "B" and Value "x". Value is the element's full
        /// inner text.
        /// </summary>
        private Field ParseField(XmlNode node)
        {
            Field field = new Field();
            foreach (XmlAttribute attribute in node.Attributes)
            {
                field.Name = attribute.InnerText;
            }
            field.Value = node.InnerText;
            return field;
        }

        /// <summary>
        /// Only record children become records, and each element under them becomes a Field in
        /// order. Keys are not flagged here but when FixedData adds the records.
        /// </summary>
        private IEnumerable<Record> ParseRecords(XmlNode node)
        {
            var records = new List<Record>();
            Record record;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name.Equals("record", System.StringComparison.OrdinalIgnoreCase))
                {
                    record = new Record();
                    foreach (XmlNode fieldElement in child.ChildNodes)
                    {
                        if (fieldElement.NodeType != XmlNodeType.Element) continue;
                        record.AddField(ParseField(fieldElement));
                    }
                    records.Add(record);
                }
            }
            return records;
        }

        public FixedData Parse(string fileName)
        {
            log.InfoFormat("Parsing Fixed Data File: {0}", fileName);
            FixedData fixedData = new FixedData();
            var doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file
            // references.
            doc.XmlResolver = null;
            doc.Load(fileName);
            string elementName = string.Empty;
            foreach (XmlNode child in doc.DocumentElement.ChildNodes)
            {
                // Lower-casing lets element names match in any case, such as LookupQuery or
                // LOOKUPQUERY.
                elementName = child.Name.ToLowerInvariant();
                if (elementName.Equals("lookupquery"))
                {
                    fixedData.Lookup = ParseLookup(child);
                }
                else if (elementName.Equals("insertquery"))
                {
                    fixedData.Insert = ParseCustomSql(child);
                }
                else if (elementName.Equals("updatequery"))
                {
                    fixedData.Update = ParseCustomSql(child);
                }
                else if (elementName.Equals("records"))
                {
                    fixedData.AddRange(ParseRecords(child));
                }
            }
            return fixedData;
        }
    }
}
