/*
 * Base type for database constraints. It holds a name and an enforcement flag, and exposes four
 * change events whose handlers return a string. Each Fire method invokes its event with the given
 * sender and this constraint, and returns the handler's string, or null when nothing is
 * subscribed. Clone makes a shallow member-wise copy.
 */
using System;

namespace RENDALOR.Database.Comparator.Core
{
    public class DbConstraint : ICloneable
    {
        // Fields
        #region Properties

        public string ConstraintName { get; set; }
        public bool EnforceExistingCheck { get; set; }

        #endregion

        // Events
        public event ConstraintChangeEvent OnBeforeConstraintChange;
        public event ConstraintChangeEvent OnAfterConstraintChange;
        public event ConstraintChangeEvent OnBeforeAddConstraint;
        public event ConstraintChangeEvent OnAfterAddConstraint;
        
        // Methods
        #region Constructor/Destructor

        public DbConstraint()
        {
            this.ConstraintName = string.Empty;
        }

        #endregion

        #region Event Execution

        /// <summary>
        /// With several handlers subscribed, only the last handler's return value comes back; null
        /// means no handler is attached.
        /// </summary>
        public string FireBeforeConstraintChangeEvent(object sender)
        {
            if (this.OnBeforeConstraintChange != null)
            {
                return this.OnBeforeConstraintChange(sender, this);
            }

            return null;
        }

        public string FireAfterConstraintChangeEvent(object sender)
        {
            if (this.OnAfterConstraintChange != null)
            {
                return this.OnAfterConstraintChange(sender, this);
            }

            return null;
        }

        public string FireBeforeAddConstraintEvent(object sender)
        {
            if (this.OnBeforeAddConstraint != null)
            {
                return this.OnBeforeAddConstraint(sender, this);
            }

            return null;
        }

        public string FireAfterAddConstraintEvent(object sender)
        {
            if (this.OnAfterAddConstraint != null)
            {
                return this.OnAfterAddConstraint(sender, this);
            }

            return null;
        }

        #endregion

        // Methods
        #region Functions

        public object Clone()
        {
            // MemberwiseClone also copies the event backing fields, so the clone shares the
            // original's subscribers.
            return this.MemberwiseClone();
        }

        #endregion

    }
}
