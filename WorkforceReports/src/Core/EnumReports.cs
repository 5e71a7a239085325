namespace Workforce.Reports
{
    /// <summary>
    /// Security bits of reports that name theirs by constant. TA Compliance, a report on time and
    /// attendance clock records, has no entry of its own in WorkforcePermissionDictionary and takes
    /// that of "Time Attendance Variance".
    /// </summary>
    public static class EnumReports
    {
        public const int TACompliance = 130;
    }
}
