/*
 * Edits the group's payroll item codes in a modal view. Display loads all pay items and the
 * group's codes. The New, Remove and Set methods change m_codes in memory and set RequiresSave.
 * SetLink keeps each pay item linked to at most one code. Save refuses blank or repeated codes and
 * then writes the whole list for the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Edits the group's payroll item codes and what each pays (a penalty's lines, or a wage
    /// rate's ordinary hours; a pay item is paid by one code). Written on Save.
    /// </summary>
    public class ItemCodeLinkEditorPresenter
    {
        private readonly IItemCodeLinkEditorView m_view;
        private readonly IItemCodeManager m_manager;
        private readonly IConfiguration m_configuration;
        /// <summary>
        /// Working copy of the group's codes; changes stay here until Save.
        /// </summary>
        private readonly List<ItemCode> m_codes = new List<ItemCode>();

        public ItemCodeLinkEditorPresenter(IItemCodeLinkEditorView view, IItemCodeManager manager, IConfiguration configuration)
        {
            m_view = view;
            m_manager = manager;
            m_configuration = configuration;
        }

        private Guid GroupId
        {
            // Read from configuration on every use, so Save writes to the group configured at that
            // moment.
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public bool Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                m_view.Clear();
                foreach (ICode payItem in m_manager.RetrievePayItems())
                    m_view.AddPayItem(payItem);
                m_codes.Clear();
                m_codes.AddRange(m_manager.RetrieveList(GroupId));
                foreach (ItemCode code in m_codes)
                    m_view.AddItemCode(code);
                // Freshly loaded data has nothing to save.
                m_view.RequiresSave = false;
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        public void SelectItemCode(ItemCode code)
        {
            // With no code selected, no links are shown.
            m_view.ShowLinks(code == null ? Enumerable.Empty<Guid>() : code.Links);
        }

        public ItemCode NewItemCode()
        {
            // Every new code starts as "NEW", so two new codes left unrenamed are refused by Save
            // as duplicates.
            ItemCode code = new ItemCode { Code = "NEW", Description = "New item code" };
            m_codes.Add(code);
            m_view.AddItemCode(code);
            m_view.RequiresSave = true;
            return code;
        }

        public void RemoveItemCode(ItemCode code)
        {
            m_codes.Remove(code);
            m_view.RemoveItemCode(code);
            m_view.RequiresSave = true;
        }

        public void SetCode(ItemCode code, string value)
        {
            // Codes are trimmed, so " A1" and "A1" count as the same code in Save's duplicate
            // check.
            code.Code = value.Trim();
            m_view.RequiresSave = true;
        }

        public void SetDescription(ItemCode code, string value)
        {
            code.Description = value;
            m_view.RequiresSave = true;
        }

        /// <summary>Links the pay item to the code (and from any other code), or unlinks it.</summary>
        public void SetLink(ItemCode code, Guid payItemId, bool isLinked)
        {
            // The item is removed from every code first, this one included; e.g. linking an item
            // to B while A has it moves it off A.
            foreach (ItemCode other in m_codes)
                other.Links.Remove(payItemId);
            if (isLinked)
                code.Links.Add(payItemId);
            m_view.RequiresSave = true;
        }

        public bool Save()
        {
            // Default string equality is case-sensitive, so "a1" and "A1" are different codes
            // here.
            string duplicate = m_codes.GroupBy(o => o.Code).Where(o => o.Count() > 1).Select(o => o.Key).FirstOrDefault();
            if (m_codes.Any(o => string.IsNullOrEmpty(o.Code)) || duplicate != null)
            {
                // When there are both blank and repeated codes, the repeated code is the one
                // reported.
                m_view.DisplayWarning(duplicate != null ? "The item code " + duplicate + " is used twice." : "Every item code needs a code.", "Payroll Item Codes");
                return false;
            }
            // The whole in-memory list is passed for the group, and RequiresSave is cleared only
            // after that call returns.
            m_manager.Save(GroupId, m_codes);
            m_view.RequiresSave = false;
            return true;
        }
    }
}
