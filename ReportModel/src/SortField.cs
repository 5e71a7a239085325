using System;

namespace ReportModel {
    /// <summary>
    /// The constructors set Name, Caption and IsSelected only. SortColumn and GroupValue stay empty
    /// and SortGroup false until assigned.
    /// </summary>
    public class SortField {         
        private bool isSelected;
        private bool sortGroup;
        // caption is the reader friendly name for sort field
        private string caption = String.Empty;
        // column that will be used to sort the report by
        // may not be unique (see property Name)
        private string sortColumn = String.Empty;
        private string groupValue = String.Empty;
        // unique name of the sort field
        private string name = String.Empty;

        public SortField() { }
        public SortField(string name, string caption, bool isSelected)
            : this() {
            Name = name;
            Caption = caption;
            IsSelected = isSelected;
        }
        public SortField(string name, string caption)
            : this(name, caption, false) {
        }
        public string Caption { 
            get { return caption; } 
            set { caption = value; }
        }
        public string SortColumn { 
            get { return sortColumn; } 
            set { sortColumn = value; } 
        }
        public bool IsSelected { 
            get { return isSelected; } 
            set { isSelected = value; }
        }
        public bool SortGroup { 
            get { return sortGroup; }
            set { sortGroup = value; }
        }
        public string GroupValue { 
            get { return groupValue; } 
            set { groupValue = value; }
        }
        public string Name { 
            get { return name; } 
            set { name = value; }
        }
    }
}
