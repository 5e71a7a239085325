/*
 * Decides upgrade conditions by matching the IsSyncClient install property against a true or false
 * condition value; no database is used, so Setup does nothing.
 */
using System;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL.Evaluators
{
    public class IsSyncClientEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValidFor(Condition condition)
        {
            Boolean isClientVal = false;
            // Read again on every call; Convert.ToBoolean accepts only text such as True or False,
            // in any case, and throws on anything else.
            Boolean isSyncClient = Convert.ToBoolean(GlobalInstallProperties.Instance().Property("IsSyncClient").Value);

            if (Boolean.TryParse(condition.Value, out isClientVal))
            {
                // Only Equal and NotEqual are supported; other comparison types and unparsable
                // condition values give false.
                if (condition.ComparisonType == ComparisonType.Equal)
                    return (isSyncClient == isClientVal);
                else if (condition.ComparisonType == ComparisonType.NotEqual)
                    return (isSyncClient != isClientVal);
            }

            return false;
        }

        public void Setup(string connectionString, Type provider)
        {
            
        }

        #endregion
    }
}
