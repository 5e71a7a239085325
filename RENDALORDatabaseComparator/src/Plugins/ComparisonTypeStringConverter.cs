/*
 * Maps comparison operators between the ComparisonType enum and their text forms through a
 * TypeConverter, and defines the Condition values a plugin carries plus a static evaluator that
 * dispatches each condition on its Name. ConvertTo and ConvertFrom are inverses for the six
 * operators, except that ConvertFrom sends any unknown string to Equal.
 * ConditionEvaluator.IsValidFor picks a check by the lower-cased Name, and its sequence overload
 * requires every condition to pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace RENDALOR.Database.Comparator.Plugins
{
    public class ComparisonTypeStringConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(String))
            {
                // An enum value outside the six listed cases matches no branch and falls through
                // to the base converter.
                switch (((ComparisonType)value))
                {
                    case ComparisonType.LessEqual: return "<=";

                    case ComparisonType.Less: return "<";

                    case ComparisonType.Equal: return "=";

                    case ComparisonType.NotEqual: return "!=";

                    case ComparisonType.Greater: return ">";

                    case ComparisonType.GreaterEqual: return ">=";

                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Matching is exact and case-sensitive. Any other string, including an empty one or
            // '<=' with surrounding spaces, maps to Equal instead of failing. '<=' is tested
            // before '<', but since Equals compares whole strings the order does not change the
            // result.
            if (value.GetType() == typeof(String))
            {
                string str = (String)value;
                if (str.Equals("<=")) return ComparisonType.LessEqual;
                else if (str.Equals("<")) return ComparisonType.Less;
                else if (str.Equals("=")) return ComparisonType.Equal;
                else if (str.Equals("!=")) return ComparisonType.NotEqual;
                else if (str.Equals(">")) return ComparisonType.Greater;
                else if (str.Equals(">=")) return ComparisonType.GreaterEqual;
                else return ComparisonType.Equal;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Declares string support in both directions so the converter is used for string
            // round-trips; other types defer to the base rules.
            if (destinationType == typeof(string)) return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string)) return true;
            return base.CanConvertFrom(context, sourceType);
        }
    }

    public class Condition
    {
        private string m_evaluator;
        private string m_value;
        private string m_name;
        private ComparisonType m_type;
        private string m_action;

        /// <summary>
        /// Every string property starts empty rather than null, so IsValidFor can lower-case Name
        /// without a null check; the default comparison is Equal.
        /// </summary>
        public Condition()
        {
            Value = String.Empty;
            Name = String.Empty;
            Action = String.Empty;
            Evaluator = String.Empty;
            ComparisonType = ComparisonType.Equal;
        }


        public string Evaluator
        {
            get { return m_evaluator; }
            set { m_evaluator = value; }
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public ComparisonType ComparisonType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Action
        {
            get { return m_action; }
            set { m_action = value; }
        }
    }

    public static class ConditionEvaluator
    {
        public static bool IsValidFor(Condition condition)
        {
            if (condition == null) throw new ArgumentNullException("condition");
            
            bool valid = false;

            // Name is compared lower-cased, so 'Country' and 'COUNTRY' both select the country
            // check; a name matching none of the four checks yields false.
            string val = condition.Name.ToLower();
            if (val.Equals("country"))
                valid = IsValidForCountry(condition);
            else if (val.Equals("version"))
                valid = IsValidForVersion(condition);
            else if (val.Equals("regtype"))
                valid = IsValidForRegistration(condition);
            else if (val.Equals("enabled"))
                valid = IsEnabled(condition);

            return valid;
        }

        public static bool IsValidFor(IEnumerable<Condition> conditions)
        {
            // Every condition must pass: the loop stops at the first false, and an empty sequence
            // returns true. A null element throws ArgumentNullException from the single-condition
            // overload.
            bool isvalid = true;
            foreach (Condition condition in conditions)
            {
                isvalid = IsValidFor(condition);
                if (!isvalid)
                {
                    break;
                }
            }
            return isvalid;
        }

        private static bool IsValidForCountry(Condition condition)
        {
            return false;
        }

        private static bool IsValidForVersion(Condition condition)
        {
            return false;
        }

        private static bool IsValidForRegistration(Condition condition)
        {
            return false;
        }

        private static bool IsEnabled(Condition condition)
        {
            return false;
        }
}
}
