/*
 * Gathers the values a set of penalty editors enter into one place. A handful of setters write
 * straight into the Penalty object. The rest only store their value in a property of this class
 * that has a private setter, so the editors' host must read them back from here. Nothing here
 * validates, saves or links the values, and the last call for a property wins. The three per-row
 * and three per-rule dictionaries start empty and are keyed by grid row or by rule number.
 */
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Takes what the nine penalty editors set: the flags the Penalty holds go to Penalty, the
    /// rule values stay here, read back by whoever hosts the editors. No command in the program
    /// opens a penalty editor.
    /// </summary>
    public class PenaltyEditPresenter
    {
        public PenaltyEditPresenter()
        {
            // A fresh Penalty; the public setter lets a host hand in an existing one, after which
            // the Penalty setters below write into that object instead.
            Penalty = new Penalty();
            // All six dictionaries exist from construction, so their setters never meet a null.
            HoursPerWeekStart = new Dictionary<int, double>();
            HoursPerWeekEnd = new Dictionary<int, double>();
            HoursPerWeekLoading = new Dictionary<int, double>();
            WorkingInstruction = new Dictionary<int, PenaltyRuleProcessingInstruction>();
            WorkingDuration = new Dictionary<int, double>();
            WorkingLoading = new Dictionary<int, double>();
        }

        public Penalty Penalty { get; set; }

        /// <summary>
        /// Created once per presenter and never replaced; the three range setters change its fields
        /// in place, so a host that keeps a reference sees later changes.
        /// </summary>
        public PenaltyLoadingRange Range { get; } = new PenaltyLoadingRange();
        public bool WorkingWeekday { get; private set; }
        public bool WorkingSaturday { get; private set; }
        public bool WorkingSunday { get; private set; }
        public BreakTimeBasedOnMethod BasedOn { get; private set; }
        public BreakTimeForMethod ForMethod { get; private set; }
        public double BreakTimeAllowanceAppliesAfter { get; private set; }
        public double BasedOnValue { get; private set; }
        public double ForValue { get; private set; }
        public PenaltyAllowanceType PenaltyAllowanceType { get; private set; }
        public bool IsGeneralAllowanceAutoCalculated { get; private set; }
        public int HigherClassification { get; private set; }
        /// <summary>By the editor's grid row.</summary>
        public Dictionary<int, double> HoursPerWeekStart { get; private set; }
        /// <summary>
        /// Keyed by the same row as HoursPerWeekStart, but each of the three is set on its own, so
        /// a row can be present in one dictionary and absent from another.
        /// </summary>
        public Dictionary<int, double> HoursPerWeekEnd { get; private set; }
        public Dictionary<int, double> HoursPerWeekLoading { get; private set; }
        public double HoursInFirstEngagement { get; private set; }
        public double HoursInSubsequentEngagement { get; private set; }
        public bool IsPaidAsLeaveOnPublicHoliday { get; private set; }
        public PeriodForAllowance PeriodForAllowance { get; private set; }
        public double AfterAllowancePeriod { get; private set; }
        public PenaltyDayType PenaltyDayType { get; private set; }
        /// <summary>By the overtime rule's number.</summary>
        public Dictionary<int, PenaltyRuleProcessingInstruction> WorkingInstruction { get; private set; }
        /// <summary>
        /// Keyed by the same rule number as WorkingInstruction, each set on its own.
        /// </summary>
        public Dictionary<int, double> WorkingDuration { get; private set; }
        public Dictionary<int, double> WorkingLoading { get; private set; }
        public double MinimumBreakTimeBetweenShifts { get; private set; }
        public double MinimumBreakTimeBetweenShiftsNewRoster { get; private set; }
        public bool IsFixedRateLoading { get; private set; }
        public double Spread { get; private set; }
        public BreakTimeBasedOnMethod SpecialTimePaymentMethod { get; private set; }
        public bool IsRoundupEnabled { get; private set; }
        public int SpecialStartTime { get; private set; }
        public int SpecialEndTime { get; private set; }
        public decimal SpecialTimeHourlyRate { get; private set; }
        public double MinimumAllowanceIfShiftWorked { get; private set; }
        public double MinimumAllowanceIfShiftNotWorked { get; private set; }
        public bool AddsToOrdinaryTimes { get; private set; }

        /// <summary>
        /// Start and end times are stored as given, with no check that the start comes before the
        /// end.
        /// </summary>
        public void SetRangeStart(int time) { Range.StartTime = time; }
        public void SetRangeEnd(int time) { Range.EndTime = time; }
        /// <summary>
        /// The double is cast to decimal; NaN, infinity or a value beyond decimal's range makes the
        /// cast throw OverflowException.
        /// </summary>
        public void SetRangeLoading(double loading) { Range.Loading = (decimal)loading; }
        public void SetWorkingWeekday(bool value) { WorkingWeekday = value; }
        public void SetWorkingSaturday(bool value) { WorkingSaturday = value; }
        public void SetWorkingSunday(bool value) { WorkingSunday = value; }
        /// <summary>
        /// Sets all three day flags at once; a later single-day setter can still change one of
        /// them.
        /// </summary>
        public void SetWorkingAll(bool value) { WorkingWeekday = WorkingSaturday = WorkingSunday = value; }
        public void SetBasedOn(BreakTimeBasedOnMethod method) { BasedOn = method; }
        public void SetForMethod(BreakTimeForMethod method) { ForMethod = method; }
        public void SetBreakTimeAllowanceAppliesAfter(double value) { BreakTimeAllowanceAppliesAfter = value; }
        public void SetBasedOnValue(double value) { BasedOnValue = value; }
        public void SetForValue(double value) { ForValue = value; }
        public void SetPenaltyAllowanceType(PenaltyAllowanceType type) { PenaltyAllowanceType = type; }
        /// <summary>
        /// The rate goes into the penalty's Field2 and is not kept anywhere else in this class.
        /// </summary>
        public void SetGeneralAllowanceRate(double rate) { Penalty.Field2 = rate; }
        /// <summary>
        /// This and the next five setters write flags of the Penalty itself, not properties of this
        /// class.
        /// </summary>
        public void SetIsEmployeeDeduction(bool value) { Penalty.IsDeduction = value; }
        /// <summary>
        /// The flag lands in IsProRataTax, so a host reading the penalty must look there.
        /// </summary>
        public void SetIsApplyTax(bool value) { Penalty.IsProRataTax = value; }
        public void SetIsGrossPaidIfExceeded(bool value) { Penalty.IsPaidIfGrossExceeded = value; }
        public void SetIsPaidWhenNotRostered(bool value) { Penalty.IsPaidIfNotRostered = value; }
        public void SetIsSuperGuarentee(bool value) { Penalty.IsSuperGuarantee = value; }
        /// <summary>
        /// The flag lands in IsUnitsExportedAsDollarAmount.
        /// </summary>
        public void SetIsExportedAsUnits(bool value) { Penalty.IsUnitsExportedAsDollarAmount = value; }
        public void SetIsGeneralAllowanceAutoCalculated(bool value) { IsGeneralAllowanceAutoCalculated = value; }
        public void SetHigherClassification(int classification) { HigherClassification = classification; }
        /// <summary>
        /// The indexer adds the row or replaces its value, so setting the same row twice keeps the
        /// last hours.
        /// </summary>
        public void SetHoursPerWeekStart(int row, double hours) { HoursPerWeekStart[row] = hours; }
        public void SetHoursPerWeekEnd(int row, double hours) { HoursPerWeekEnd[row] = hours; }
        public void SetHoursPerWeekLoading(int row, double loading) { HoursPerWeekLoading[row] = loading; }
        public void SetHoursInFirstEngagement(double hours) { HoursInFirstEngagement = hours; }
        public void SetHoursInSubsequentEngagement(double hours) { HoursInSubsequentEngagement = hours; }
        public void SetIsPaidasLeaveOnPublicHoliday(bool value) { IsPaidAsLeaveOnPublicHoliday = value; }
        public void SetPeriodForAllowance(PeriodForAllowance period) { PeriodForAllowance = period; }
        public void SetAfterAllowancePeriod(double value) { AfterAllowancePeriod = value; }
        public void SetPenaltyDayType(PenaltyDayType type) { PenaltyDayType = type; }
        /// <summary>
        /// The same add-or-replace rule applies per rule number in all three rule dictionaries.
        /// </summary>
        public void SetWorkingInstruction(int rule, PenaltyRuleProcessingInstruction instruction) { WorkingInstruction[rule] = instruction; }
        public void SetWorkingDuration(int rule, double duration) { WorkingDuration[rule] = duration; }
        public void SetWorkingLoading(int rule, double loading) { WorkingLoading[rule] = loading; }
        public void SetMinimimumBreakTimeBetweenShifts(double value) { MinimumBreakTimeBetweenShifts = value; }
        public void SetMinimimumBreakTimeBetweenShiftsNewRoster(double value) { MinimumBreakTimeBetweenShiftsNewRoster = value; }
        public void SetIsFixedRateLoading(bool value) { IsFixedRateLoading = value; }
        public void SetSpread(double value) { Spread = value; }
        public void SetSpecialTimePaymentMethod(BreakTimeBasedOnMethod method) { SpecialTimePaymentMethod = method; }
        public void SetIsRoundupEnabled(bool value) { IsRoundupEnabled = value; }
        /// <summary>
        /// Stored as given, with no range check against SpecialEndTime.
        /// </summary>
        public void SetSpecialStartTime(int time) { SpecialStartTime = time; }
        public void SetSpecialEndTime(int time) { SpecialEndTime = time; }
        /// <summary>
        /// Takes a decimal, unlike most setters here, so no conversion happens.
        /// </summary>
        public void SetSepcialTimeHourlyRate(decimal rate) { SpecialTimeHourlyRate = rate; }
        public void SetMinimumAllowanceIfShiftWorked(double value) { MinimumAllowanceIfShiftWorked = value; }
        public void SetMinimumAllowanceIfShiftNotWorked(double value) { MinimumAllowanceIfShiftNotWorked = value; }
        public void SetAddsToOrdinaryTimes(bool value) { AddsToOrdinaryTimes = value; }
    }
}
