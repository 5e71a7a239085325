/*
 * Enumerates four reply-request options with explicit values from zero through three.
 */
namespace RENDALOR.Common.Messaging.Transport
{
	public enum SmsReplyRequestCommand
	{
		FromDate = 0,

		Date = 1,

		Reference = 2,

		Mobile = 3
	}
}
