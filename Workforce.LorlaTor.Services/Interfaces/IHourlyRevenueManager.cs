using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Writes hourly revenue rows (table HourlyRevenue), one per revenue stream, site, hour and cost type.
    /// </summary>
    public interface IHourlyRevenueManager
    {
        void Create(HourlyRevenue revenue);

        void Delete(HourlyRevenue revenue);
    }
}
