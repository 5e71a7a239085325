/*
 * Lists day types as filter choices under the DayTypeFilter parameter, excluding attendance types
 * and those that are neither attendance nor absence. The description passed to the constructor is
 * only the display name, so DefaultFilters uses this one class for both the general filter and the
 * leave day type filter, and both share the same parameter key.
 */
using System.Collections.Generic;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;

namespace Workforce.Reports.Filters
{
    public class DayTypeFilter : AbstractFilter
    {
        #region constructors
        public DayTypeFilter()
            : this(true)
        { }

        public DayTypeFilter(bool isMultiSelect)
            : base("All non Attendance Reasons", DefaultParameters.DayTypeFilter, isMultiSelect)
        {   }
        public DayTypeFilter(string description, bool isMultiSelect)
            : base(description, DefaultParameters.DayTypeFilter, isMultiSelect)
        {   }
        #endregion
        #region Methods
        public override IEnumerable<FilterResult> Retrieve(ReportParameters parameters)
        {
            var list = new List<FilterResult>();

            var manager = IoC.Resolve<IDayTypeManager>();
            // The parameters are not read, so the choices are the same for every site and group.
            var dayTypes = manager.RetrieveList(DayTypeListType.ExcludingAttendanceAndNeitherAttendanceNorAbsence);

            foreach (var dayType in dayTypes)
                list.Add(new FilterResult(dayType.Id, dayType.Description));

            return list;
        } 
        #endregion
    }
}
