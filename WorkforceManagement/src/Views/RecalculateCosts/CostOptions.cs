/*
 * Holds the settings for a cost recalculation: the user, actual and scheduled weekending dates, a
 * group id and a cost type.
 */
using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Views.RecalculateCosts
{
	internal class CostOptions : Object
	{
		public SecurityUser User { get; set; }
		public IEnumerable<DateTime> ActualWeekendingList { get; set; }
		public IEnumerable<DateTime> ScheduledWeekendingList { get; set; }
		public Guid GroupId { get; set; }
		public CostType CostType { get; set; }
	}
}
