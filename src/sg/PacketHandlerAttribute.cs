using System;

namespace sg
{
	/// <summary>
	/// Marks a receiver method (void M(Packet)) as the handler of one opcode and names the message
	/// class its body is read as. PacketManager finds these by reflection.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class PacketHandlerAttribute : Attribute
	{
		private readonly PacketOpcode opcode_;
		private readonly Type messageType_;

		public PacketHandlerAttribute(PacketOpcode opcode, Type messageType)
		{
			opcode_ = opcode;
			messageType_ = messageType;
		}

		public PacketOpcode Opcode
		{
			get { return opcode_; }
		}

		public Type MessageType
		{
			get { return messageType_; }
		}
	}
}
