using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A code picked from a list: a duty, a super fund, an adjustment reason.
    /// </summary>
    public interface ICode
    {
        Guid Id { get; }
        string Description { get; }
        bool IsStatic { get; }
        bool IsNoLongerUsed { get; }
    }
}
