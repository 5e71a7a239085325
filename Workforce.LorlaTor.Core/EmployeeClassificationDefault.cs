namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The employee type and classification an employee is paid at for a duty or an area (table
    /// EmployeeClassificationDefault; ReferenceTypeId says which the Reference is).
    /// </summary>
    public class EmployeeClassificationDefault
    {
        public ICode Reference { get; set; }
        public EmployeeTypeClassification Classification { get; set; }
    }
}
