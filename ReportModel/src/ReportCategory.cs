/*
 * A named report category whose Id is fixed at construction and which may point to a parent
 * category by id.
 */
namespace ReportModel {
    public class ReportCategory {
        private string id;
        private string super;
        private string name = string.Empty;

        /// <summary>
        /// This constructor leaves Id and ParentId null and Name empty.
        /// </summary>
        public ReportCategory() {
        }

        /// <summary>
        /// Passes an empty string as the parent id, not null.
        /// </summary>
        public ReportCategory(string id, string name)
            : this(id, string.Empty, name) {
        }

        public ReportCategory(string id, string parentId, string name) {
            this.id = id;
            super = parentId;
            this.name = name;
        }

        /// <summary>
        /// There is no setter, so the id can only come from a constructor.
        /// </summary>
        public string Id {
            get { return id; }
        }

        public string ParentId {
            get { return super; }
            set { super = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }
    }
}
