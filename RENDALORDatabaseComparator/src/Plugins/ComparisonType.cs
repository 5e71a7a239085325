/*
 * Comparison operators a Condition can carry, parsed from text by ComparisonTypeStringConverter;
 * each alias shares its value with a short name.
 */
using System.ComponentModel;
namespace RENDALOR.Database.Comparator.Plugins {
[TypeConverter(typeof(ComparisonTypeStringConverter))]
public enum ComparisonType {
LessEqual,
Less,
Equal,
NotEqual,
Greater,
GreaterEqual,
// Names WorkforceUpgradeDLL's evaluators use.
LessThanOrEqual = LessEqual,
LessThan = Less,
GreaterThan = Greater,
GreaterThanOrEqual = GreaterEqual
}
}
