/*
 * A class-level attribute that records a report's metadata: identifiers stored as strings,
 * category links, an executer name, export and lite flags, and a security bit.
 */
using System;

namespace ReportModel {
    /// <summary>
    /// AllowMultiple is false, so a class can carry only one of these.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ReportAttribute : Attribute {
        public string Comment { get; set; }
        public string Guid { get; set; }
        public string Description { get; set; }
        public string Executer { get; set; }
        public string CategoryGuid { get; set; }
        public string SubCategoryGuid { get; set; }
        public bool IsLiteReport { get; set; }
        public bool IsExportable { get; set; }
        // security bit
        public int SecurityBit { get; set; }
    }
}
