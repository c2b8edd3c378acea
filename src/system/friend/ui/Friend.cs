/*
 * Holds one friend record in SecureString and SecureInt fields, built from a pipe-separated server
 * record or read back from a stream. Every constructor except the parameterless one makes sure the
 * name ends with a backspace character.
 */
using java.io;
using java.lang;
using java.net;
using bririlin.unity.util;

namespace system.friend.ui
{
	public class Friend
	{
		public const int STATE_APPLY = 1;

		public const int STATE_APPLY_WAIT = 2;

		public const int STATE_FRIEND = 3;

		public SecureString friendId_;

		public SecureString name_;

		public SecureInt state_ = new SecureInt();

		public SecureInt minute_ = new SecureInt();

		public SecureInt updated_ = new SecureInt();

		/// <summary>
		/// Defaults used when a field is absent from parsed input: no ID, an empty name, state 1
		/// (request), and minute and updated set to 0.
		/// </summary>
		public Friend()
		{
			this.friendId_ = null;
			this.name_ = SecureString.ValueOf(string.Empty);
			this.state_ = new SecureInt(1);
			this.minute_ = new SecureInt(0);
			this.updated_ = new SecureInt(0);
		}

		public Friend(string friendId, string name, int state, int minute, int updated)
		{
			this.friendId_ = SecureString.ValueOf(friendId);
			this.name_ = SecureString.ValueOf(name);
			this.state_ = new SecureInt(state);
			this.minute_ = new SecureInt(minute);
			this.updated_ = new SecureInt(updated);
			if (!this.name_.EndsWith("\b"))
			{
				this.name_ = SecureString.ValueOf(this.name_.ToString() + "\b");
			}
		}

		public Friend(byte[] src) : this(JString.New(src))
		{
		}

		/// <summary>
		/// The fields are id|URL-encoded name|state|minute|updated, and missing trailing fields
		/// keep their defaults, so "a1|Bob|3" gives the name "Bob\b", state 3 and minute 0.
		/// </summary>
		public Friend(string src) : this()
		{
			string[] array = StringUtil.Split(src, "|");
			if (0 < array.Length)
			{
				this.friendId_ = new SecureString(array[0]);
			}
			if (1 < array.Length)
			{
				this.name_ = new SecureString(URLDecoder.Decode(array[1]));
			}
			if (2 < array.Length)
			{
				this.state_ = new SecureInt((int)JInteger.ValueOf(array[2]));
			}
			if (3 < array.Length)
			{
				this.minute_ = new SecureInt((int)JInteger.ValueOf(array[3]));
			}
			if (4 < array.Length)
			{
				this.updated_ = new SecureInt((int)JInteger.ValueOf(array[4]));
			}
			if (!this.name_.EndsWith("\b"))
			{
				this.name_ = new SecureString(this.name_.ToString() + "\b");
			}
		}

		/// <summary>
		/// Writes the ID, state, minute and updated values, then the name; Deserialize reads them
		/// in the same order, so the two methods must change together.
		/// </summary>
		public void Serialize(OutputStream os)
		{
			StreamUtil.WriteString(os, SecureString.ToString(this.friendId_));
			StreamUtil.WriteInt(os, this.state_.Get());
			StreamUtil.WriteInt(os, this.minute_.Get());
			StreamUtil.WriteInt(os, this.updated_.Get());
			StreamUtil.WriteString(os, SecureString.ToString(this.name_));
		}

		public void Deserialize(InputStream stream)
		{
			this.friendId_ = new SecureString(StreamUtil.ReadString(stream));
			this.state_ = new SecureInt(StreamUtil.ReadInt(stream));
			this.minute_ = new SecureInt(StreamUtil.ReadInt(stream));
			this.updated_ = new SecureInt(StreamUtil.ReadInt(stream));
			this.name_ = new SecureString(StreamUtil.ReadString(stream));
		}
	}
}
