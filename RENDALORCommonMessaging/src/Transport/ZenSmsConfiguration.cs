/*
 * Gateway settings for ZenSmsTransport: Url is the POST target, SerialNumber and GlobalSiteId go
 * into every request, and SystemName, SystemId and Username are appended to each send's data unit.
 */
using System;
namespace RENDALOR.Common.Messaging.Transport
{
    public class ZenSmsConfiguration : ICloneable
    {
        public ZenSmsConfiguration()
        {
            SystemName = string.Empty;
            SystemId = string.Empty;
            Username = string.Empty;

            SerialNumber = string.Empty;
            Url = string.Empty;
            GlobalSiteId = string.Empty;
        }

        public string GlobalSiteId
        {
            get;
            set;
        }

        public string SystemName
        {
            get;
            set;
        }

        public string SystemId
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }

        public string SerialNumber
        {
            get;
            set;
        }
        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, which is fully independent here because every
        /// member is an immutable string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
