/*
 * SoundPlayer.cs
 * Stand-in for the device's sound player: two channels (0 : music, 1 : sound effects) with a
 * volume (0-255) and a mute switch each. There is no sound device here: the player keeps that
 * state and the state of the sounds it is asked to play, and plays nothing.
 */
namespace bririlin.unity.util {

public class SoundPlayer {
	private const int CHANNELS = 2;

	private static SoundPlayer instance_;

	private int[] volume_ = new int[CHANNELS];

	private bool[] mute_ = new bool[CHANNELS];

	public static SoundPlayer GetInstance() {
		if (instance_ == null) {
			instance_ = new SoundPlayer();
		}
		return instance_;
	}

	private SoundPlayer() {
		for (int i = 0; i < CHANNELS; i++) {
			volume_[i] = 255;
		}
	}

	public void SetVolume(int channel, int volume) {
		volume_[channel] = System.Math.Max(0, System.Math.Min(255, volume));
	}

	public void SetMute(int channel, bool mute) {
		mute_[channel] = mute;
	}

	public void Play(SoundBase sound) {
		if (sound == null) {
			return;
		}
		sound.Play();
	}
}
}
