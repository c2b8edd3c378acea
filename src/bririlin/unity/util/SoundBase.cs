/*
 * SoundBase.cs
 * Stand-in for a sound of the device's sound player (one sound resource, played through
 * SoundPlayer). There is no sound device here: the sound keeps the state a device would report
 * and plays nothing. Having nothing to play, a sound is over as soon as it is started.
 */
namespace bririlin.unity.util {

public class SoundBase {
	/// <summary>読み込んだだけで、まだ鳴らしていない</summary>
	private const int STATE_READY = 0;
	/// <summary>鳴っている</summary>
	private const int STATE_PLAYING = 2;
	/// <summary>鳴り終えた、または止めた</summary>
	private const int STATE_STOPPED = 3;

	private byte[] data_;

	private int state_ = STATE_READY;

	public SoundBase(byte[] data) {
		data_ = data;
	}

	/// <summary>0 : 未再生, 2 : 再生中, 3 : 停止(再生終了)</summary>
	public int GetState() {
		return state_;
	}

	public void Stop() {
		if (state_ == STATE_PLAYING) {
			state_ = STATE_STOPPED;
		}
	}

	/// <summary>SoundPlayer から鳴らす。鳴らす装置が無いので、すぐに鳴り終わる</summary>
	internal void Play() {
		state_ = STATE_STOPPED;
	}
}
}
