namespace RENDALOR.Security
{
	/// <summary>
	/// Rights named in report attributes; the values are the bits of the Workforce permission
	/// dictionary's "Reports" group.
	/// </summary>
	public enum SecurityOperationID
	{
		ReportRosterCostSummaryView = 124
	}

	/// <summary>
	/// Constant rights for attribute arguments: AccessDenied names the bit a report needs, without
	/// which access is denied.
	/// </summary>
	public static class Permission
	{
		public static class AccessDenied
		{
			public const int RosterTimesheetReport = 115;
		}
	}
}
