/*
 * Seb.cs
 *
 * A sprite set of a ResourceManager: a list of frames, each frame a list of parts. A part is
 * one rectangle of one of the manager's images drawn at an offset:
 *   { part number, image index, source x, source y, width, height, offset x, offset y }
 * (an image index below 0 draws nothing). Draw shows the current frame, which Frame() advances.
 */
namespace bririlin.unity.ui {
using System;
using bririlin.unity.util;

public class Seb {
	private readonly ResourceManager manager_;
	private readonly int[][][] frames_;
	private int frame_;
	private int[] boundingRect_;

	public Seb(ResourceManager manager, int[][][] frames) {
		if (frames == null || frames.Length == 0) {
			throw new ArgumentException("a seb needs at least one frame");
		}
		manager_ = manager;
		frames_ = frames;
	}

	public ResourceManager GetManager() {
		return manager_;
	}

	public int GetMaxFrame() {
		return frames_.Length;
	}

	/// <summary>
	/// Advances the current frame, wrapping to the first after the last.
	/// </summary>
	public void Frame() {
		frame_ = (frame_ + 1) % frames_.Length;
	}

	/// <summary>
	/// The parts of a frame.
	/// </summary>
	public int[][] GetSprites(int frame) {
		return frames_[frame];
	}

	/// <summary>
	/// One part of a frame.
	/// </summary>
	public int[] GetSprite(int frame, int part) {
		return frames_[frame][part];
	}

	/// <summary>
	/// { x, y, width, height } of the rectangle that holds every part of every frame, relative
	/// to the drawing position.
	/// </summary>
	public int[] GetBoundingRect() {
		if (boundingRect_ == null) {
			int left = int.MaxValue;
			int top = int.MaxValue;
			int right = int.MinValue;
			int bottom = int.MinValue;
			foreach (int[][] frame in frames_) {
				foreach (int[] part in frame) {
					left = Math.Min(left, part[6]);
					top = Math.Min(top, part[7]);
					right = Math.Max(right, part[6] + part[4]);
					bottom = Math.Max(bottom, part[7] + part[5]);
				}
			}
			if (left > right) {
				left = top = right = bottom = 0;
			}
			boundingRect_ = new int[] { left, top, right - left, bottom - top };
		}
		return new int[] { boundingRect_[0], boundingRect_[1], boundingRect_[2], boundingRect_[3] };
	}

	/// <summary>
	/// Draws every part of the current frame.
	/// </summary>
	public void Draw(Graphics g, float x, float y, Image[] img) {
		DrawFrame(g, x, y, img, frame_, -1);
	}

	/// <summary>
	/// Draws one part (or every part when part is -1) of the current frame.
	/// </summary>
	public void Draw(Graphics g, float x, float y, Image[] img, int part) {
		DrawFrame(g, x, y, img, frame_, part);
	}

	/// <summary>
	/// Draws one part (or every part when part is -1) of a frame; the frames loop (callers pass a
	/// running count, e.g. the paper snow's GameForm.frame_ / 4).
	/// </summary>
	public void DrawFrame(Graphics g, float x, float y, Image[] img, int frame, int part) {
		int[][] parts = frames_[frame % frames_.Length];
		if (part >= 0) {
			DrawPart(g, x, y, img, parts[part]);
			return;
		}
		foreach (int[] p in parts) {
			DrawPart(g, x, y, img, p);
		}
	}

	private static void DrawPart(Graphics g, float x, float y, Image[] img, int[] part) {
		if (part[1] < 0) {
			return;
		}
		g.DrawImage(img[part[1]], x + part[6], y + part[7], part[2], part[3], part[4], part[5]);
	}
}
}
