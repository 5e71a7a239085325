using Workforce.LorlaTor.Core;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// The group's employees beside Xero's employees (each an id and name), with each employee's link.
    /// </summary>
    public interface IXeroPayrollLinkEmployeeView
    {
        void AttachPresenter(XeroPayrollLinkEmployeePresenter presenter);

        void RemovePresenter();

        bool Display();

        void Clear();

        /// <summary>An employee with the Xero employee it is linked to (null: none).</summary>
        void AddEmployee(Employee employee, string xeroEmployee);

        /// <summary>A Xero employee: its id and name.</summary>
        void AddXeroEmployee(string id, string name);
    }
}
