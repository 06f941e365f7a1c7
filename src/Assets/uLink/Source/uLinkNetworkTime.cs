/*
 * Declares debug hooks for ping and pong traffic: one delegate type and one public static field
 * for each send or receive event, each null until a handler is assigned.
 */
namespace uLinkInternal
{
	public static class _Debug
	{
		// OnSendPing
		public delegate void OnSendPing(System.Net.IPEndPoint target, ulong nowInMillis, long dateData);
		public static OnSendPing onSendPing;

		// OnSendPong
		public delegate void OnSendPong(System.Net.IPEndPoint target, ulong timestamp, ulong nowInMillis, long dateData);
		public static OnSendPong onSendPong;

		// OnRecvPing
		public delegate void OnRecvPing(System.Net.IPEndPoint sender, ulong nowInMillis, long dateData);
		public static OnRecvPing onRecvPing;

		// OnRecvPong
		public delegate void OnRecvPong(System.Net.IPEndPoint sender, ulong timestamp, ulong nowInMillis, long dateData);
		public static OnRecvPong onRecvPong;
	}
}
