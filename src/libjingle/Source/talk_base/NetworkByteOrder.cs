/*
 * Chooses between network byte order and host byte order.
 */
namespace libjingle.Source.talk_base
{
	public enum NetworkByteOrder
	{
		ORDER_NETWORK,
		ORDER_HOST
	}
}
