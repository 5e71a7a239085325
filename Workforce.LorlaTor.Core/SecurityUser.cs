using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A user of the system (table SecUser) with the security group whose access key it holds.
    /// </summary>
    public class SecurityUser : ICloneable
    {
        /// <summary>
        /// The Id under which the programs' own background work (sync, imports) acts.
        /// </summary>
        public static readonly Guid SupportUserId = new Guid("00000000-0000-0000-0000-000000000001");

        public Guid Id { get; set; }
        public string UserName { get; set; }
        public SecurityGroup Group { get; set; }
        public bool IsActive { get; set; }
        public bool AreaSecurity { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public List<Area> Departments { get; set; }
        public string PointOfSaleUser { get; set; }
        public int UpdateNumber { get; set; }

        /// <summary>
        /// A new copy of the system's support user, whose group holds every permission bit.
        /// </summary>
        public static SecurityUser SupportUser
        {
            get
            {
                byte[] accessKey = new byte[SecurityGroup.AccessKeyLength];
                for (int i = 0; i < accessKey.Length; i++)
                {
                    accessKey[i] = 0xFF;
                }
                return new SecurityUser
                {
                    Id = SupportUserId,
                    UserName = "Support",
                    Group = new SecurityGroup { Id = SupportUserId, Description = "Support", AccessKey = accessKey }
                };
            }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
