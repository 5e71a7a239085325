/*
 * One row of fields in insertion order, with a key string built from the fields flagged as keys.
 */
using System.Collections.Generic;

namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class Record
    {
        private List<Field> m_fields = new List<Field>();

        public bool ForceOverwrite { get; set; }

        public Field AddField(Field field)
        {
            m_fields.Add(field);
            return field;
        }

        public IEnumerable<Field> Fields
        {
            get { return m_fields; }
        }

        /// <summary>
        /// Joins the values of IsKey fields with "|" in field order: Id=5 (key), Name=x, Code=A
        /// (key) gives "5|A", and no key fields gives an empty string.
        /// </summary>
        public string Key
        {
            get
            {
                List<string> keyValues = new List<string>();
                foreach (Field field in m_fields)
                {
                    if (field.IsKey)
                    {
                        keyValues.Add(field.Value);
                    }
                }
                return string.Join("|", keyValues.ToArray());
            }
        }
    }
}
