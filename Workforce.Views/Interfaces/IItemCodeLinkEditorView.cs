using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The payroll item code editor: the group's codes and, for the chosen one, a tick per pay
    /// item (penalty or wage rate) that it pays.
    /// </summary>
    public interface IItemCodeLinkEditorView
    {
        void AttachPresenter(ItemCodeLinkEditorPresenter presenter);

        void RemovePresenter();

        bool Display();

        bool DisplayPrompt(string text, string caption);

        void DisplayWarning(string text, string caption);

        bool RequiresSave { get; set; }

        void Clear();

        void AddItemCode(ItemCode code);

        void RemoveItemCode(ItemCode code);

        void AddPayItem(ICode payItem);

        /// <summary>Ticks the pay items that the chosen code pays.</summary>
        void ShowLinks(IEnumerable<Guid> links);
    }
}
