/*
 * Holds a report's sort settings: an ordered list of sort fields and one sort order.
 */
using System;
using System.Collections.Generic;

namespace ReportModel {
    /// <summary>
    /// Unset SortOrder fields default to Ascending, the first member.
    /// </summary>
    public enum SortOrder { Ascending, Descending, DataEntryOrder }
    public class SortBy {
        private List<SortField> sortFields = new List<SortField>(); 
        private SortOrder sortOrder = SortOrder.Ascending;
        public List<SortField> SortFields {
            get {
                return sortFields;
            }
            // Replaces the whole list, and no null check is made.
            set { sortFields = value; }
        }
        public SortOrder SortOrder { get { return sortOrder; }
            set {
                sortOrder = value;
            }
        }
        /// <summary>
        /// Duplicates are checked by reference, because SortField does not override Equals. Fields
        /// are appended in the order they are added.
        /// </summary>
        public void AddSortField(SortField f) {
            if (!sortFields.Contains(f)) {
                sortFields.Add(f);
            }
        }        
    }
}
