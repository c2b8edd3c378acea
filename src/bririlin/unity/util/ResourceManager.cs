/*
 * ResourceManager.cs
 *
 * Holds the images (img), sprite sets (seb) and sounds (sound) of one resource record, by index.
 * A resource record (RecordStore 1, Storage 3 billing.dat) is a text list, UTF-8, one entry a line:
 *   seb FIRST[-LAST] FRAMES WIDTH HEIGHT   for each index in the range: image i, a blank
 *                                          WIDTHxHEIGHT placeholder, and seb i, FRAMES frames
 *                                          that each show the whole of image i
 *   sound FIRST[-LAST]                     for each index in the range: sound i, silent
 *   name NAME                              the name the renderer shows for the images
 *                                          ("NAME:i")
 * Empty lines and lines starting with '#' are skipped. Indexes that no line names stay null.
 * Load's second argument says what to take from the record: bit 1 images, bit 2 sebs,
 * bit 4 sounds (3 = images and sebs).
 */
namespace bririlin.unity.util {
using System;
using System.Collections.Generic;
using System.Text;
using bririlin.unity.ui;

public class ResourceManager {
	private const int LOAD_IMAGE = 1;
	private const int LOAD_SEB = 2;
	private const int LOAD_SOUND = 4;

	public Image[] img;
	public Seb[] seb;
	public SoundBase[] sound;

	private int recordNameBits_;

	public ResourceManager() {
	}

	/// <summary>
	/// A manager that starts with the given images, sebs and sounds. The other four arguments
	/// are not used by this framework (every caller passes null).
	/// </summary>
	public ResourceManager(Image[] img, Seb[] seb, SoundBase[] sound, object arg3, object arg4, object arg5, object arg6) {
		this.img = img;
		this.seb = seb;
		this.sound = sound;
	}

	/// <summary>
	/// Keeps the bits that name the record this manager is loaded from; returns this manager.
	/// </summary>
	public ResourceManager SetRecordNameBits(int bits) {
		recordNameBits_ = bits;
		return this;
	}

	/// <summary>
	/// Reads a resource record (see the top of this file) and replaces what it names.
	/// </summary>
	public void Load(byte[] data, int kinds) {
		if (data == null) {
			throw new ArgumentNullException("data", "no resource record");
		}
		List<int[]> sebLines = new List<int[]>();
		List<int[]> soundLines = new List<int[]>();
		int sebCount = 0;
		int soundCount = 0;
		string name = "img";
		string[] lines = Encoding.UTF8.GetString(data).Split('\n');
		for (int n = 0; n < lines.Length; n++) {
			string line = lines[n].Trim();
			if (line.Length == 0 || line[0] == '#') {
				continue;
			}
			string[] w = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (w[0] == "name" && w.Length == 2) {
				name = w[1];
				continue;
			}
			int first;
			int last;
			if (w.Length < 2 || !ParseRange(w[1], out first, out last)) {
				throw new FormatException("resource line " + (n + 1) + ": " + line);
			}
			if (w[0] == "seb" && w.Length == 5) {
				int frames = ParseInt(w[2], n, line);
				int width = ParseInt(w[3], n, line);
				int height = ParseInt(w[4], n, line);
				if (frames < 1) {
					throw new FormatException("resource line " + (n + 1) + ": " + line);
				}
				sebLines.Add(new int[] { first, last, frames, width, height });
				sebCount = Math.Max(sebCount, last + 1);
			} else if (w[0] == "sound" && w.Length == 2) {
				soundLines.Add(new int[] { first, last });
				soundCount = Math.Max(soundCount, last + 1);
			} else {
				throw new FormatException("resource line " + (n + 1) + ": " + line);
			}
		}

		if ((kinds & LOAD_IMAGE) != 0) {
			DisposeImages();
			img = new Image[sebCount];
			foreach (int[] l in sebLines) {
				for (int i = l[0]; i <= l[1]; i++) {
					img[i] = Image.CreateImage(name + ":" + i, l[3], l[4], Image.Format.Default, Image.Filter.Default);
				}
			}
		}
		if ((kinds & LOAD_SEB) != 0) {
			seb = new Seb[sebCount];
			foreach (int[] l in sebLines) {
				for (int i = l[0]; i <= l[1]; i++) {
					// every frame is the same single part, so the frames share it
					int[][] parts = new int[][] { new int[] { 0, i, 0, 0, l[3], l[4], 0, 0 } };
					int[][][] frames = new int[l[2]][][];
					for (int f = 0; f < frames.Length; f++) {
						frames[f] = parts;
					}
					seb[i] = new Seb(this, frames);
				}
			}
		}
		if ((kinds & LOAD_SOUND) != 0) {
			DisposeSounds();
			sound = new SoundBase[soundCount];
			foreach (int[] l in soundLines) {
				for (int i = l[0]; i <= l[1]; i++) {
					sound[i] = new SoundBase(new byte[0]);
				}
			}
		}
	}

	/// <summary>
	/// Draws seb n in its current frame.
	/// </summary>
	public void DrawSeb(Graphics g, float x, float y, int n) {
		seb[n].Draw(g, x, y, img);
	}

	/// <summary>
	/// Draws the given frame of seb n.
	/// </summary>
	public void DrawSeb(Graphics g, float x, float y, int n, int frame) {
		seb[n].DrawFrame(g, x, y, img, frame, -1);
	}

	/// <summary>
	/// Frees the images and sounds; the manager is empty afterwards.
	/// </summary>
	public void Dispose() {
		DisposeImages();
		DisposeSounds();
		img = null;
		seb = null;
		sound = null;
	}

	private void DisposeImages() {
		if (img == null) {
			return;
		}
		foreach (Image i in img) {
			if (i != null) {
				i.Dispose();
			}
		}
	}

	private void DisposeSounds() {
		if (sound == null) {
			return;
		}
		foreach (SoundBase s in sound) {
			if (s != null) {
				s.Stop();
			}
		}
	}

	private static bool ParseRange(string s, out int first, out int last) {
		int dash = s.IndexOf('-');
		if (dash < 0) {
			bool ok = int.TryParse(s, out first);
			last = first;
			return ok && first >= 0;
		}
		last = 0;
		return int.TryParse(s.Substring(0, dash), out first) && int.TryParse(s.Substring(dash + 1), out last)
			&& first >= 0 && first <= last;
	}

	private static int ParseInt(string s, int n, string line) {
		int v;
		if (!int.TryParse(s, out v) || v < 0) {
			throw new FormatException("resource line " + (n + 1) + ": " + line);
		}
		return v;
	}
}
}
