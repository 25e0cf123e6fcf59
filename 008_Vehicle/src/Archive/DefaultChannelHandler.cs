using System;
using Vehicle.Diagnostics;

namespace Archive
{
	/// <summary>
	/// The session an archive transfer uses when none is given: packets go over a serial channel
	/// opened with the transfer's connection options.
	/// </summary>
	internal class DefaultChannelHandler : ISession
	{
		private SerialChannel channel;

		private RequestInfo request;

		private ResponseInfo response;

		private int state;

		public DefaultChannelHandler(AdapterConnection.ConnectionOptions options)
		{
			channel = new SerialChannel(options);
		}

		public void Initialize(RequestInfo request, ResponseInfo response)
		{
			this.request = request;
			this.response = response;
		}

		public void Start()
		{
			channel.Open();
			state = 1;
		}

		public void Stop()
		{
			channel.Close();
			state = 0;
		}

		/// <summary>
		/// Sends the packet and reads the header the other side answers with.
		/// </summary>
		public HeaderReader Fetch(Packet packet)
		{
			Send(packet);
			return new HeaderReader(channel.Read());
		}

		public void Send(Packet packet)
		{
			if (!IsConnected)
				throw new InvalidOperationException();
			channel.Write(packet.ToBytes());
		}

		public bool IsConnected
		{
			get { return channel != null && channel.IsOpen; }
		}

		public int State
		{
			get { return state; }
		}

		public void Dispose()
		{
			if (channel != null)
			{
				channel.Dispose();
				channel = null;
			}
		}
	}
}
