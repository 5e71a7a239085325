/*
 * Lists the wage categories and edits one of them through a modal editor view. DisplayList
 * attaches the presenter to the list view while it is shown. Edit fills the editor from the rate,
 * offering every other rate and those rates' classifications as derivation sources. It then
 * redisplays the editor until the input is valid or the editor is cancelled. On OK it copies the
 * values back into the rate, saves the rate with its classifications, and refreshes the list.
 */
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The wage categories (wage rates): the list, and the editor of one with its derivation and
    /// classifications, saved when the editor is closed with OK.
    /// </summary>
    public class WageCategoryEditorListPresenter
    {
        private readonly IWageCategoryListView m_listView;
        private readonly IWageCategoryEditorView m_editorView;
        private readonly IWageCategoryManager m_manager;

        public WageCategoryEditorListPresenter(IWageCategoryListView listView, IWageCategoryEditorView editorView, IWageCategoryManager manager)
        {
            m_listView = listView;
            m_editorView = editorView;
            m_manager = manager;
        }

        public void DisplayList()
        {
            // The presenter is attached only while the list is shown and is removed in the finally
            // even if loading throws.
            m_listView.AttachPresenter(this);
            try
            {
                Load();
                m_listView.Display();
            }
            finally
            {
                m_listView.RemovePresenter();
            }
        }

        private void Load()
        {
            m_listView.Clear();
            foreach (WageRate rate in m_manager.RetrieveList())
                m_listView.AddWageCategory(rate);
        }

        /// <summary>Edits the rate (null: a new one) and saves it on OK.</summary>
        public bool Edit(WageRate wageRate)
        {
            // A null argument starts a new active rate. In either case the object given, or the
            // new one, is changed in place on OK.
            WageRate rate = wageRate ?? new WageRate { Description = "New wage category", IsActive = true };
            m_editorView.Description = rate.Description;
            m_editorView.IsActive = rate.IsActive;
            m_editorView.OpenAge = rate.OpenAge;
            m_editorView.Loading = rate.DerivedBaseLevelLoading;
            m_editorView.ClearWageCategory();
            m_editorView.ClearClassifications();
            WageRate baseRate = null;
            WageClassification junior = null;
            // The rate being edited is excluded, so it cannot be its own base rate; its own
            // classifications are never offered as junior classifications.
            foreach (WageRate other in m_manager.RetrieveList().Where(o => o.Id != rate.Id))
            {
                m_editorView.AddWageCategory(other);
                if (rate.BaseWageRate != null && other.Id == rate.BaseWageRate.Id) baseRate = other;
                foreach (WageClassification classification in m_manager.RetrieveClassifications(other.Id))
                {
                    // Each classification gets its rate back-reference here, so the editor can
                    // show which rate it belongs to.
                    classification.WageRate = other;
                    m_editorView.AddWageClassification(classification);
                    if (rate.JuniorWageClassification != null && classification.Id == rate.JuniorWageClassification.Id) junior = classification;
                }
            }
            // A junior classification takes precedence over a base rate. If the stored reference
            // matches none of the listed rates or classifications, the method shown is None.
            m_editorView.SetDerivation(junior != null ? WageRateDerivationMethod.JuniorClassification : baseRate != null ? WageRateDerivationMethod.BaseWageRate : WageRateDerivationMethod.None, baseRate, junior);
            // A new rate starts with no classifications; an existing rate loads its own.
            m_editorView.Classifications = wageRate == null ? new WageClassification[0] : m_manager.RetrieveClassifications(rate.Id).ToArray();

            // Display returning true means OK. An invalid entry shows a warning and displays the
            // editor again, and cancelling returns false with nothing saved.
            while (m_editorView.Display())
            {
                // Only the first failing check is reported, in this order: description, base rate,
                // junior classification, then classification descriptions.
                string error = string.IsNullOrWhiteSpace(m_editorView.Description) ? "Enter the wage category's description."
                    : m_editorView.DerivationMethod == WageRateDerivationMethod.BaseWageRate && m_editorView.BaseWageRate == null ? "Choose the base wage category."
                    : m_editorView.DerivationMethod == WageRateDerivationMethod.JuniorClassification && m_editorView.JuniorWageClassification == null ? "Choose the junior classification."
                    : m_editorView.Classifications.Any(o => string.IsNullOrWhiteSpace(o.Description)) ? "Every classification needs a description." : null;
                if (error != null)
                {
                    m_editorView.DisplayWarning(error, "Wage Categories");
                    continue;
                }
                rate.Description = m_editorView.Description;
                rate.IsActive = m_editorView.IsActive;
                rate.OpenAge = m_editorView.OpenAge;
                // Only the source of the chosen method is kept and the other is cleared. The
                // loading is zeroed without a base rate; for example, a loading of 1.25 stays with
                // the BaseWageRate method and becomes 0 with None.
                rate.BaseWageRate = m_editorView.DerivationMethod == WageRateDerivationMethod.BaseWageRate ? m_editorView.BaseWageRate : null;
                rate.DerivedBaseLevelLoading = rate.BaseWageRate == null ? 0 : m_editorView.Loading;
                rate.JuniorWageClassification = m_editorView.DerivationMethod == WageRateDerivationMethod.JuniorClassification ? m_editorView.JuniorWageClassification : null;
                m_manager.Save(rate, m_editorView.Classifications);
                // The list is reloaded so it shows the saved values.
                Load();
                return true;
            }
            return false;
        }
    }
}
