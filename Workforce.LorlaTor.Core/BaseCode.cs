/*
 * A code-table entry with its id, description and two flags, which can be cloned as a shallow
 * copy.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A code read from a code table.
    /// </summary>
    public class BaseCode : ICode, ICloneable
    {
        public BaseCode(Guid id, string description, bool isStatic)
        {
            Id = id;
            Description = description;
            IsStatic = isStatic;
        }

        public Guid Id { get; set; }
        public string Description { get; set; }
        public bool IsStatic { get; set; }
        public bool IsNoLongerUsed { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies every field. All are Guid, string or bool, so changing the
            // copy's properties leaves the original as it was.
            return MemberwiseClone();
        }
    }
}
