/*
 * Declares the contract for network event handlers, whose OnNetworkEvent returns one of three
 * responses, and a struct handle that deletes its handler entry.
 */
using UnityEngine;

namespace uLink
{
	public enum NetworkEventHandlerResponse
	{
		Unhandled,
		Skip,
		Continue
	}

	public interface INetworkEventHandler
	{
		void InitializeNetworkEventHandler();

		NetworkEventHandlerResponse OnNetworkEvent(string message, object value);

		void ShutdownNetworkEventHandler();
	}

	public struct NetworkEventHandlerRef
	{
		internal NetworkEventHandlerRef(HandlerEntry entry)
		{
			this.handlerEntry = entry;
		}

		public bool Delete()
		{
			if (!object.ReferenceEquals(this.handlerEntry, null))
			{
				HandlerEntry removed = this.handlerEntry;
				// The field is cleared before deleting, so a second Delete on this copy returns
				// false; other copies of the struct still hold the entry.
				this.handlerEntry = null;
				return removed.Delete();
			}
			return false;
		}

		private HandlerEntry handlerEntry;
	}
}
