using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A security group (table SecUserGroup). AccessKey holds one bit per permission: bit n is
    /// bit n % 8 of byte n / 8.
    /// </summary>
    public class SecurityGroup
    {
        public const int AccessKeyLength = 128;

        public Guid Id { get; set; }
        public string Description { get; set; }
        public byte[] AccessKey { get; set; }
        public int UpdateNumber { get; set; }
    }
}
