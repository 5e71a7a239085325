/*
 * Holds one loaded row as a list of field values, plus a Selected flag that stays with the row
 * when the results are reordered.
 */
using System;
using System.Collections.Generic;

namespace RENDALOR.Select
{
    public class SQLFilterResult
    {
        List<SQLFilterValue> fields = new List<SQLFilterValue>();
        bool selected;

        public List<SQLFilterValue> Fields
        {
            get { return fields; }
        }

        public SQLFilterValue FieldByName(string FieldName)
        {
            // Names are matched with String.Equals, so the match is case-sensitive; returns the
            // first match or null.
            return Fields.Find(
                delegate(SQLFilterValue o) { return o.Field.Name.Equals(FieldName); });
        }

        public int FirstVisible()
        {
            // Returns -1 when no field is visible.
            return Fields.FindIndex(delegate(SQLFilterValue o) { return o.Field.Visible;});
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }
    }
}
