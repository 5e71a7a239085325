namespace Workforce.LorlaTor.Core.Penalties
{
    /// <summary>What a break-time or special-time penalty pays: a dollar amount, a percentage of the wage or a fixed amount. The special-time editor names the first two Dollar and Percentage.</summary>
    public enum BreakTimeBasedOnMethod
    {
        DollarAmount,
        PercentageOfWage,
        FixedAmount,
        Dollar = DollarAmount,
        Percentage = PercentageOfWage
    }

    /// <summary>How long a break-time penalty pays: a time, or until the shift ends.</summary>
    public enum BreakTimeForMethod
    {
        Time,
        UntilEndOfShift
    }

    /// <summary>What a general allowance is paid per.</summary>
    public enum PenaltyAllowanceType
    {
        PerHour,
        PerShift,
        PerDay,
        PerWeek
    }

    /// <summary>The period a minimum-hours allowance counts over.</summary>
    public enum PeriodForAllowance
    {
        Day,
        Week
    }

    /// <summary>The kind of day an overtime penalty applies on.</summary>
    public enum PenaltyDayType
    {
        Normal,
        RosterDayOff,
        PublicHoliday1,
        PublicHoliday2
    }

    /// <summary>How an overtime rule follows the one before it.</summary>
    public enum PenaltyRuleProcessingInstruction
    {
        None,
        Then,
        Next,
        WorkingNormalTime
    }

    /// <summary>A time range (minutes from midnight) and the loading paid in it.</summary>
    public class PenaltyLoadingRange
    {
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public decimal Loading { get; set; }
    }

    /// <summary>A range of weekly hours and the loading paid in it.</summary>
    public class HoursPerWeekRange
    {
        public double HoursFrom { get; set; }
        public double HoursTo { get; set; }
        public double Loading { get; set; }
    }

    /// <summary>One overtime rule: how it follows the previous one, its hours and its loading.</summary>
    public class PenaltyRule
    {
        public PenaltyRuleProcessingInstruction ProcessingInstruction { get; set; }
        public double Duration { get; set; }
        public double Loading { get; set; }
    }
}
