using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The user-kept code lists of table Code.
    /// </summary>
    public interface ICodeManager
    {
        IEnumerable<ICode> RetrieveList(NonStaticCode list);
    }
}
