using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The user-kept code lists of table Code; a list's master row is the Code row without a master
    /// whose Description is the list's name.
    /// </summary>
    public class CodeDbManager : BaseDBManager, ICodeManager
    {
        public IEnumerable<ICode> RetrieveList(NonStaticCode list)
        {
            return DbQuery.Read<ICode>(this,
                "SELECT c.ID, c.Description, c.IsStatic, c.IsNoLongerUsed FROM Code c JOIN Code m ON m.ID=c.CodesMasterID " +
                "WHERE m.CodesMasterID IS NULL AND m.Description=@List AND c.IsNoLongerUsed=0 ORDER BY c.Sequence, c.Description",
                r => new BaseCode(r.Get<Guid>("ID"), r.Get<string>("Description"), r.Get<bool>("IsStatic")) { IsNoLongerUsed = r.Get<bool>("IsNoLongerUsed") },
                "@List", list.ToString());
        }
    }
}
