/*
 * Adds a decimal balance query to the generic send contract, assembly-internal.
 */
namespace RENDALOR.Common.Messaging.Transport
{
	internal interface ISmsTransport<T> : ITransport<T>
	{
		decimal Balance();
	}
}
