using System;

namespace sg
{
	/// <summary>
	/// Packet-header cipher of the game-server connection, keyed by the SRP session key. Each
	/// direction has its own running state: every byte is mixed with the next key byte and with the
	/// previous cipher byte, so headers must be encrypted and decrypted in the order they travel.
	/// Encrypt is used for what this side sends, Decrypt for what it receives; the other side keeps
	/// its own PacketCrypt made from the same key.
	/// </summary>
	public class PacketCrypt
	{
		private readonly byte[] key_;
		private int sendIndex_;
		private byte sendLast_;
		private int recvIndex_;
		private byte recvLast_;

		public PacketCrypt(byte[] key)
		{
			if (key == null || key.Length == 0)
			{
				throw new ArgumentException("PacketCrypt needs a session key");
			}
			key_ = (byte[])key.Clone();
		}

		public void Encrypt(byte[] data, int offset, int length)
		{
			for (int i = offset; i < offset + length; i++)
			{
				byte x = (byte)((data[i] ^ key_[sendIndex_]) + sendLast_);
				sendIndex_ = (sendIndex_ + 1) % key_.Length;
				data[i] = x;
				sendLast_ = x;
			}
		}

		public void Decrypt(byte[] data, int offset, int length)
		{
			for (int i = offset; i < offset + length; i++)
			{
				byte c = data[i];
				data[i] = (byte)((byte)(c - recvLast_) ^ key_[recvIndex_]);
				recvIndex_ = (recvIndex_ + 1) % key_.Length;
				recvLast_ = c;
			}
		}
	}
}
