/*
 * Holds SQL text plus its declared parameters, in order; the XML reader fills one each for the
 * insert and update queries.
 */
using System.Collections.Generic;

namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class CustomSql
    {
        private List<Parameter> m_parameters = new List<Parameter>();

        public CustomSql()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }

        public IEnumerable<Parameter> Parameters
        {
            get { return m_parameters; }
        }

        /// <summary>
        /// Appends without checking for duplicates and returns the same instance.
        /// </summary>
        public Parameter AddParameter(Parameter parameter)
        {
            m_parameters.Add(parameter);
            return parameter;
        }
    }
}
