/*
 * An id paired with display text, whose ToString returns that text so list controls show the
 * description.
 */
namespace ReportModel {
    public struct FilterResult {
        public FilterResult(object id, string description)
            : this() {
            Id = id;
            Description = description;
        }
        public object Id { get; set; }
        public string Description { get; set; }
        public override string ToString() {
            return Description;
        }
    }
}
