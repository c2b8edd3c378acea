/*
 * Holds one friend's ID, last recorded minute count and state for the friend history, and writes
 * them to a stream as a string followed by two ints, which Deserialize reads back in the same
 * order.
 */
namespace system.friend.ui {
  public class FriendPlayTimeData {
    public bririlin.unity.util.SecureString friendId_;
    public bririlin.unity.util.SecureInt minute_ = new bririlin.unity.util.SecureInt();
    public bririlin.unity.util.SecureInt state_ = new bririlin.unity.util.SecureInt();
    public FriendPlayTimeData() : base () {
    }
    
    public FriendPlayTimeData(string friendId, int minute, int state) : base () {
      this.friendId_ = bririlin.unity.util.SecureString.ValueOf(friendId);
      this.minute_ = new bririlin.unity.util.SecureInt(minute);
      this.state_ = new bririlin.unity.util.SecureInt(state);
    }

    public void Serialize(java.io.OutputStream os) {
      bririlin.unity.util.StreamUtil.WriteString(os, bririlin.unity.util.SecureString.ToString(this.friendId_));
      bririlin.unity.util.StreamUtil.WriteInt(os, this.minute_.Get());
      bririlin.unity.util.StreamUtil.WriteInt(os, this.state_.Get());
    }

    /// <summary>
    /// Must read in the order Serialize writes: ID, minutes, state; a change to one method needs
    /// the same change to the other.
    /// </summary>
    public void Deserialize(java.io.InputStream stream) {
      this.friendId_ = bririlin.unity.util.SecureString.ValueOf(bririlin.unity.util.StreamUtil.ReadString(stream));
      this.minute_ = new bririlin.unity.util.SecureInt(bririlin.unity.util.StreamUtil.ReadInt(stream));
      this.state_ = new bririlin.unity.util.SecureInt(bririlin.unity.util.StreamUtil.ReadInt(stream));
    }
  }
}
