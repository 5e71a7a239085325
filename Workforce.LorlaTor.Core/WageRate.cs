using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A wage rate (table WageRate); a junior rate derives from its base rate.
    /// </summary>
    public class WageRate
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public int OpenAge { get; set; }
        public WorkType WorkType { get; set; }
        public WageRate BaseWageRate { get; set; }
        public decimal DerivedBaseLevelLoading { get; set; }
        public WageAward WageAward { get; set; }
        public WageClassification JuniorWageClassification { get; set; }
    }
}
