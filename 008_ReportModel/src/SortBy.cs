using System;
using System.Collections.ObjectModel;

namespace ReportModel {
    public enum SortOrder { Ascending, Descending }
    /// <summary>
    /// SortOrder applies to all fields together and starts as Ascending.
    /// </summary>
    public class SortBy {
        private Collection<SortField> sortFields = new Collection<SortField>(); 
        private SortOrder sortOrder = SortOrder.Ascending;
        public Collection<SortField> SortFields {
            get {
                return sortFields;
            }
            // Assigning a new collection bypasses the duplicate check in AddSortField.
            set { sortFields = value; }
        }
        public SortOrder SortOrder { get { return sortOrder; }
            set {
                sortOrder = value;
            }
        }
        /// <summary>
        /// Duplicates are detected by reference, so two SortField instances with the same Name are
        /// both kept.
        /// </summary>
        public void AddSortField(SortField f) {
            if (!sortFields.Contains(f)) {
                sortFields.Add(f);
            }
        }        
    }
}
