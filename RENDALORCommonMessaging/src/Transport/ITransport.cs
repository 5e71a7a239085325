/*
 * Declares the one-method contract for sending a TransportDocument with a typed argument.
 */
namespace RENDALOR.Common.Messaging.Transport
{
	public interface ITransport<T>
	{
		void Send(T argument, TransportDocument data);
	}
}
