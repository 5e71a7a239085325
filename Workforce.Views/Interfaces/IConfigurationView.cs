using Workforce.Views.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The site settings grid, grouped by category or sorted by name.
    /// </summary>
    public interface IConfigurationView
    {
        bool AllowEdit { get; set; }
        void AddPropertyGroup(PropertyGroup group);
        void AlphaSort();
        void AttachPresenter(ConfigurationPresenter presenter);
        void Clear();
        void Display();
        void DisplayValidationError(string errorMsg);
        void Group();
    }
}
