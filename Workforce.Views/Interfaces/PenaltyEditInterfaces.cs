using System;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core.Penalties;

namespace Workforce.Views.Interfaces
{
    /// <summary>The applied shift loading editor of a penalty type (AppliedShiftLoadingPenaltyEdit).</summary>
    public interface IAppliedShiftLoadingPenaltyEdit
    {
        void Clear();
        PenaltyLoadingRange Range1 { get; set; }
        Collection<DayOfWeek> DaysToApply { get; set; }
    }

    /// <summary>The break time editor of a penalty type (BreakTimePenaltyEdit).</summary>
    public interface IBreakTimePenaltyEdit
    {
        void Clear();
        double AllowanceAppliesAfterHours { get; set; }
        double BasedOn { get; set; }
        BreakTimeBasedOnMethod BasedOnMethod { get; set; }
        BreakTimeForMethod ForMethod { get; set; }
        double For { get; set; }
    }

    /// <summary>The general allowance editor of a penalty type (GeneralAllowancePenaltyEdit).</summary>
    public interface IGeneralAllowancePenaltyEdit
    {
        void Print();
        void Clear();
        bool IsApplyTax { get; set; }
        bool IsEmployeeDeduction { get; set; }
        bool IsPaidIfGrossExceeded { get; set; }
        bool IsSuperGuarentee { get; set; }
        bool IsPaidWhenNotRostered { get; set; }
        bool IsIsExportedAsUnits { get; set; }
        bool IsAutoCalculated { get; set; }
        double PenaltyAllowanceRate { set; }
        PenaltyAllowanceType PenaltyAllowanceType { set; }
        bool IsEmployeeDeductionEnabled { get; set; }
        bool IsPaidIfGrossExceededEnabled { get; set; }
        bool IsPaidWhenNotRosteredEnabled { get; set; }
        bool IsAutoCalculatedEnabled { get; set; }
    }

    /// <summary>The higher duties editor of a penalty type (HigherDutiesPenaltyEdit).</summary>
    public interface IHigherDutiesPenaltyEdit
    {
        void Print();
        void Clear();
        int HigherClassification { get; set; }
    }

    /// <summary>The hours per week editor of a penalty type (HoursPerWeekPenaltyEdit).</summary>
    public interface IHoursPerWeekPenaltyEdit
    {
        void Print();
        void Clear();
        HoursPerWeekRange Range1 { set; }
        HoursPerWeekRange Range2 { set; }
    }

    /// <summary>The min hours per shift editor of a penalty type (MinHoursPerShiftPenaltyEdit).</summary>
    public interface IMinHoursPerShiftPenaltyEdit
    {
        void Print();
        void Clear();
        double MinimumHoursInFirstEngagement { get; set; }
        double MinimumHoursInSubsequentEngagement { get; set; }
        bool IsPaidAsLeaveOnPublicHoliday { get; set; }
    }

    /// <summary>The mixed function editor of a penalty type (MixedFunctionPenaltyEdit).</summary>
    public interface IMixedFunctionPenaltyEdit
    {
        void Print();
        void Clear();
        PeriodForAllowance PeriodForAllowance { set; }
        double AfterAllowancePeriod { set; }
    }

    /// <summary>The overtime editor of a penalty type (OvertimePenaltyEdit).</summary>
    public interface IOvertimePenaltyEdit
    {
        void Print();
        bool AllowWorkingNormalHours { get; set; }
        void Clear();
        PenaltyRule Rule1 { set; }
        PenaltyRule Rule2 { set; }
        PenaltyRule Rule3 { set; }
        double MinimimumBreakTimeBetweenShifts { set; }
        double MinimimumBreakTimeBetweenShiftsNewRoster { set; }
        double Spread { set; }
        bool IsFixedRateLoading { set; }
        PenaltyDayType PenaltyDayType { set; }
        Collection<DayOfWeek> DaysToApply { get; set; }
    }

    /// <summary>The special time editor of a penalty type (SpecialTimePenaltyEdit).</summary>
    public interface ISpecialTimePenaltyEdit
    {
        BreakTimeBasedOnMethod PaymentMethod { get; set; }
        bool IsRoundupEnabled { get; set; }
        void Print();
        void Clear();
        DateTime AppliesFrom { get; set; }
        DateTime AppliesTo { get; set; }
        decimal AllowancePerHour { get; set; }
        double MinAllowanceIfEntireShiftWorked { get; set; }
        double MinAllowanceIfEntireShiftNotWorked { get; set; }
        bool AddsToOrdinaryTimes { get; set; }
        Collection<DayOfWeek> DaysToApply { get; set; }
    }
}
