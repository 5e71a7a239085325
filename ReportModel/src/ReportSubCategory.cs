/*
 * A report subcategory: an id, a name and the id of its parent category.
 */
namespace ReportModel {
    public class ReportSubCategory {

        /// <summary>
        /// Chains down to the three-argument constructor, so every property starts as an empty
        /// string rather than null.
        /// </summary>
        public ReportSubCategory()
            : this(string.Empty, string.Empty) {
        }

        public ReportSubCategory(string id, string name)
            : this(id, name, string.Empty) {
        }

        public ReportSubCategory(string id, string name, string categoryId) {
            Id = id;
            Name = name;
            CategoryId = categoryId;
        }

        public string Name {
            get;
            set;
        }

        public string Id {
            get;
            set;
        }

        public string CategoryId {
            get;
            set;
        }
    }
}
