using System;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Asks for the reason of an adjustment: the codes of the AdjustmentReasons list and, last, a
    /// "Cancel" entry (an empty code).
    /// </summary>
    public class AdjustmentReasonPresenter
    {
        private readonly IAdjustmentReasonView m_view;
        private readonly ICodeManager m_codeManager;

        public AdjustmentReasonPresenter(IAdjustmentReasonView view, ICodeManager codeManager)
        {
            m_view = view;
            m_codeManager = codeManager;
        }

        /// <summary>The reason chosen, set by the view.</summary>
        public BaseCode Reason { get; set; }

        /// <summary>
        /// The reason chosen at the screen point, or null when the list is closed without one or
        /// Cancel is chosen.
        /// </summary>
        public BaseCode Display(int x, int y)
        {
            Reason = null;
            m_view.AttachPresenter(this);
            try
            {
                foreach (ICode reason in m_codeManager.RetrieveList(NonStaticCode.AdjustmentReasons))
                    m_view.AddAdjustmentReason(reason);
                m_view.AddAdjustmentCancel(new BaseCode(Guid.Empty, "Cancel", false));
                return m_view.Display(x, y) && Reason != null && Reason.Id != Guid.Empty ? Reason : null;
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }
    }
}
