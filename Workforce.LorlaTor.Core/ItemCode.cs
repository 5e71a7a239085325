using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A payroll item code of a group (table ItemCode) and the penalties or wage rates whose pay
    /// lines it pays (ItemCodeLink.ReferenceId).
    /// </summary>
    public class ItemCode
    {
        public ItemCode()
        {
            Links = new List<Guid>();
        }

        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public List<Guid> Links { get; private set; }

        public override string ToString()
        {
            return Code;
        }
    }
}
