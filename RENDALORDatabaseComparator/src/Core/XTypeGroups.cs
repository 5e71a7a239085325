/*
 * Enumerates the four groups that IDbDictionary.XTypeGroup sorts type codes into.
 */
using System;

namespace RENDALOR.Database.Comparator.Core {
public enum XTypeGroups {
Integer,
Real,
String,
LargeObject
}
}
