/*
 * Declares a callback that receives a DbConstraint and returns a string.
 */
namespace RENDALOR.Database.Comparator.Core {
public delegate string ConstraintChangeEvent(object sender,
DbConstraint constraint);
}
