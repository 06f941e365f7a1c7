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
		internal NetworkEventHandlerRef(bj entry)
		{
			this.handlerEntry = entry;
		}

		public bool Delete()
		{
			if (!object.ReferenceEquals(this.handlerEntry, null))
			{
				bj removed = this.handlerEntry;
				this.handlerEntry = null;
				return removed.aeq();
			}
			return false;
		}

		private bj handlerEntry;
	}
}
