namespace sg
{
	/// <summary>Publisher of the network receiver's events, named "net_receiver".</summary>
	public class NetReceiverPublisher : EventManager.Publisher
	{
		public override string Name
		{
			get { return "net_receiver"; }
		}
	}
}
