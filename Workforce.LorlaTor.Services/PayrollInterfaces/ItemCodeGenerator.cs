using System;
using System.Collections.Generic;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// The item code linked (Payroll Item Codes) to the line's penalty, or, for the ordinary hours,
    /// to the wage rate of the shift's classification.
    /// </summary>
    public class ItemCodeGenerator : IPayrollCodeGenerater
    {
        private readonly IItemCodeManager m_manager;
        private readonly IConfiguration m_configuration;
        private Dictionary<Guid, string> m_codes;

        public ItemCodeGenerator(IItemCodeManager manager, IConfiguration configuration)
        {
            m_manager = manager;
            m_configuration = configuration;
        }

        public string ItemCode(PayrollLine line)
        {
            if (m_codes == null)
                m_codes = m_manager.RetrieveLinkedCodes(m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
            string code;
            return m_codes.TryGetValue(line.IsOrdinaryHours ? line.WageRateId : line.PenaltyId, out code) ? code : null;
        }
    }
}
