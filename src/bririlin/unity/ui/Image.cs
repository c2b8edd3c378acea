/*
 * Image.cs
 *
 * A picture the framework draws: its size, pixel format and filter. There is no pixel data here:
 * the renderer (Graphics) records which image is drawn where. An image is made blank of a given
 * size (CreateImage, the resource placeholders) or read from a PNG file, whose header gives the size.
 */
namespace bririlin.unity.ui {
using System;

public class Image {
	public enum Format {
		Default,
		ARGB32,
		RGB24,
	}

	public enum Filter {
		Default,
		Point,
	}

	private readonly string name_;
	private readonly int width_;
	private readonly int height_;
	private readonly Format format_;
	private readonly Filter filter_;
	private UnityEngine.Texture2D texture_;
	private Graphics graphics_;
	private bool disposed_;

	private Image(string name, int width, int height, Format format, Filter filter) {
		if (width < 0 || height < 0) {
			throw new ArgumentException("image size " + width + "x" + height);
		}
		name_ = name;
		width_ = width;
		height_ = height;
		format_ = format;
		filter_ = filter;
	}

	/// <summary>
	/// A blank image of the given size.
	/// </summary>
	public static Image CreateImage(int width, int height, Format format, Filter filter) {
		return new Image(null, width, height, format, filter);
	}

	/// <summary>
	/// A blank image of the given size with a name the renderer shows for it.
	/// </summary>
	public static Image CreateImage(string name, int width, int height, Format format, Filter filter) {
		return new Image(name, width, height, format, filter);
	}

	/// <summary>
	/// Reads an image file; the size comes from its PNG header.
	/// </summary>
	public static Image Load(byte[] data, Format format, Filter filter) {
		if (data == null) {
			throw new ArgumentNullException("data", "no image");
		}
		// PNG: 8-byte signature, then the IHDR chunk (length, "IHDR", width, height; big-endian).
		byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
		if (data.Length < 24) {
			throw new FormatException("not a PNG image");
		}
		for (int i = 0; i < signature.Length; i++) {
			if (data[i] != signature[i]) {
				throw new FormatException("not a PNG image");
			}
		}
		if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R') {
			throw new FormatException("PNG image without IHDR");
		}
		int width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
		int height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
		return new Image(null, width, height, format, filter);
	}

	public int GetWidth() {
		return width_;
	}

	public int GetHeight() {
		return height_;
	}

	/// <summary>
	/// The engine texture behind the image.
	/// </summary>
	public object GetImage() {
		CheckDisposed();
		if (texture_ == null) {
			texture_ = new UnityEngine.Texture2D(width_, height_);
		}
		return texture_;
	}

	/// <summary>
	/// A Graphics that draws into this image.
	/// </summary>
	public Graphics GetGraphics() {
		CheckDisposed();
		if (graphics_ == null) {
			graphics_ = new Graphics();
		}
		return graphics_;
	}

	/// <summary>
	/// What was last drawn into this image (an offscreen), or null when nothing draws into it.
	/// </summary>
	public System.Collections.Generic.IList<string> GetDrawnFrame() {
		return graphics_ == null ? null : graphics_.GetLastFrame();
	}

	public void Dispose() {
		disposed_ = true;
		texture_ = null;
		graphics_ = null;
	}

	public override string ToString() {
		return (name_ != null ? name_ : "image") + " " + width_ + "x" + height_;
	}

	private void CheckDisposed() {
		if (disposed_) {
			throw new ObjectDisposedException(ToString());
		}
	}
}
}
