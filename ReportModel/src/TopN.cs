/*
 * Top-N settings for a report: a record count, a sort order and sort fields, plus three flags.
 * AddSortField skips duplicates by reference, while the SortFields setter can replace the whole
 * collection.
 */
using System;
using System.Collections.ObjectModel;

namespace ReportModel {
    public class TopN {
        /// <summary>
        /// No range check is made, so zero or a negative count is stored as given.
        /// </summary>
        private int noRecords;
        /// <summary>
        /// Starts as Ascending, the first SortOrder member.
        /// </summary>
        private SortOrder sortOrder;
        private Collection<SortField> sortFields = new Collection<SortField>();
        private bool additionalFiltering;
        private bool limitRecords;
        private bool discardRemaining;

        public int NoRecords {
            get { return noRecords; }
            set { noRecords = value; }
        }

        public SortOrder SortOrder {
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        public Collection<SortField> SortFields {
            get { return sortFields; }
            // Replaces the whole collection, and no null check is made.
            set { sortFields = value; }
        }

        public bool AdditionalFiltering {
            get { return additionalFiltering; }
            set { additionalFiltering = value; }
        }

        public bool LimitRecords {
            get { return limitRecords; }
            set { limitRecords = value; }
        }

        public bool DiscardRemaining {
            get { return discardRemaining; }
            set { discardRemaining = value; }
        }

        /// <summary>
        /// Duplicates are checked by reference, because SortField does not override Equals.
        /// </summary>
        public void AddSortField(SortField f) {
            if (!sortFields.Contains(f)) {
                sortFields.Add(f);
            }
        }        
    }
}
