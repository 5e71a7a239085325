/*
 * Part of the employee details form: a style name for grid cells and a private filter that keeps
 * wage classifications whose category equals a set age, provided that age also meets a set
 * minimum.
 */
#region Directives...
using System.ComponentModel;
using System.Windows.Forms;
using WorkforceManagement.Properties;
using RENDALOR.Common.Crypto;
using log4net;
using Workforce.LorlaTor.Core;
using Workforce.Data.Holidays;
using Workforce.LorlaTor.Core.Rules;
using Workforce.Data;
using Workforce.LorlaTor.Data;
using Workforce.LorlaTor.Data.Managers;
using RENDALOR.Common.Utilities;
using Workforce.LorlaTor.Data.Util;
using Workforce.Properties;
using Workforce.Views.Interfaces;
using Workforce.Views.MessageBoxes;
using ChildRateForm = Workforce.Data.ChildRateForm;
using PaySlipMessage = Workforce.LorlaTor.Core.PaySlipMessage;
using Workforce.LorlaTor.Core.PaySlips;
using Util = RENDALOR.Common.Utilities.Util;

#endregion

namespace WorkforceManagement.Views.EmployeeDetailsEditor
{
    public partial class EmployeeDetailsView : Form, IEmployeeDetailsView, INotifyPropertyChanged
    {
        private static readonly string GridStyleBlueFont = "BlueFont";

        private sealed class AgeClassificationFilter
        {
            public int age;
            public int minimumAge;

            public AgeClassificationFilter()
            {
            }

            /// <summary>
            /// Both tests must hold, so the minimum only acts by blocking matches: with age 16 and
            /// minimumAge 18 nothing matches, while with age 18 and minimumAge 16 only category 18
            /// does.
            /// </summary>
            public bool IsMatch(WageClassification o)
            {
                return o.Category >= minimumAge && o.Category == age;
            }
        }
    }
}
