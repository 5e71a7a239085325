/*
 * Contract for per-data-type facts, with most queries offered twice: once by type name and once by
 * numeric xType code. XType and DataName translate between the two keys, and XTypeGroup places a
 * code into one of the XTypeGroups. AddEntry, Entry and Entries hold the DbDictionaryEntry records
 * behind the lookups.
 */
using System.Collections.ObjectModel;

namespace RENDALOR.Database.Comparator.Interfaces {
using RENDALOR.Database.Comparator.Core;

public interface IDbDictionary {
bool RequiresCollation(string dataName);
bool RequiresCollation(int xType);
bool RequiresLength(string dataName);
bool RequiresLength(int xType);
bool RequiresPrecision(string dataName);
bool RequiresPrecision(int xType);
bool IsUnicodeType(string dataName);
bool IsUnicodeType(int xType);
int DefaultPrecision(string dataName);
int DefaultPrecision(int xType);
int DefaultScale(string dataName);
int DefaultScale(int xType);
int MaximumScale(string dataName);
int MaximumScale(int xType);
int MaximumPrecision(string dataName);
int MaximumPrecision(int xType);
int XType(string dataName);
string DataName(int xType);
XTypeGroups XTypeGroup(int xType);
string DefaultValue(string dataName);
string DefaultValue(int xType);
int DefaultLength(string dataName);
int DefaultLength(int xType);
bool RequiresQuotes(string dataName);
bool RequiresQuotes(int xType);
/// <summary>
/// These two checks take a whole DbColumn rather than a type key.
/// </summary>
bool AllowsDefault(DbColumn column);
bool CanBeIdentity(DbColumn column);
void AddEntry(DbDictionaryEntry entry);
DbDictionaryEntry Entry(int index);
Collection<DbDictionaryEntry> Entries { get; }
int MinimumColumnLength { get; }
string DateTimeFormat { get; }
}
}
