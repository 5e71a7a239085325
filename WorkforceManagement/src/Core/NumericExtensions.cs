using System;
using System.Linq;

namespace WorkforceManagement.Core
{
    public static class NumericExtensions
    {
        /// <summary>
        /// Convert a string to a decimal using the current culture rules
        /// </summary>
        public static decimal CurrencyToDecimal(string Value)
        {
            // An empty string gives zero; a null string throws here.
            if (Value.Length == 0)
                return 0;
            else
                return decimal.Parse(Value.Replace(" ", ""), System.Globalization.NumberStyles.Any);
        }


    }
}
