using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The answer to a leave request made at a kiosk.
    /// </summary>
    public class LeaveRequestResponse
    {
        public bool IsError { get; set; }
        public string Message { get; set; }
        public int ErrorCode { get; set; }
    }
}
