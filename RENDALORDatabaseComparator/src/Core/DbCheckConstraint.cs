/*
 * Models a check constraint as a DbConstraint that also carries its check clause text, with a
 * Clone that logs before copying.
 */
using log4net;
namespace RENDALOR.Database.Comparator.Core
{
    public class DbCheckConstraint : DbConstraint
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DbCheckConstraint));

        // Fields
        #region Properties

        public string CheckClause { get; set; }

        #endregion

        // Methods
        #region Constructor/Destructor

        public DbCheckConstraint()
        {
            this.CheckClause = string.Empty;
        }

        #endregion

        #region Functions

        /// <summary>
        /// This hides DbConstraint.Clone rather than overriding it, so calls made through a
        /// DbConstraint or ICloneable reference run the base copy without the log. Both copies are
        /// shallow.
        /// </summary>
        public new object Clone()
        {
            log.Debug("Cloning check constraint");
            return this.MemberwiseClone();
        }

        #endregion
    }
}
