using System;
using System.Linq;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Checks a shift's breaks against the shift itself and the site's break limits: a break must
    /// lie within the shift, not overlap another, and last from MinimumBreakMinutes to
    /// MaximumBreakMinutes (a limit of 0 is not checked).
    /// </summary>
    public class ShiftBreakWarningProcessor
    {
        public void Process(PayrollDetail detail, int minimumBreakMinutes, int maximumBreakMinutes)
        {
            if (!detail.IsValid) return;
            RosterTimeSpan[] breaks = { detail.Break1, detail.Break2, detail.Break3 };
            for (int i = 0; i < breaks.Length; i++)
            {
                RosterTimeSpan span = breaks[i];
                if (span == null || !span.IsValid) continue;
                int number = i + 1;
                if (!span.Between(detail.Times.Clock))
                    detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} is outside the shift", number)));
                if (breaks.Take(i).Any(o => o != null && o.IsValid && o.Intersects(span)))
                    detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} overlaps another break", number)));
                if (minimumBreakMinutes > 0 && span.Duration.TotalMinutes < minimumBreakMinutes)
                    detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} is shorter than the minimum of {1} minutes", number, minimumBreakMinutes)));
                if (maximumBreakMinutes > 0 && span.Duration.TotalMinutes > maximumBreakMinutes)
                    detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} is longer than the maximum of {1} minutes", number, maximumBreakMinutes)));
            }
        }
    }
}
