/*
 * Contract that takes a connection string and provider Type through Setup and tests a plug-in
 * Condition with IsValidFor.
 */
namespace RENDALOR.Database.Comparator.Interfaces {
using RENDALOR.Database.Comparator.Plugins;
using System;

public interface IConditionEvaluator {
bool IsValidFor(Condition condition);
void Setup(string connectionString, Type provider);
}
}
