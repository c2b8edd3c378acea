/*
 * Offscreen.cs
 * An image the application draws into before it draws the image on the screen. Its owner gives
 * three methods: the layout (size, format, filter), the static render (run when the image is
 * new or its size changed) and the render (run once a frame, when the image is used; it may
 * return false to keep the last picture).
 */
namespace bririlin.unity.ui {
public class Offscreen {
	public delegate bool RenderMethod(Graphics g, Offscreen offscreen);

	public delegate bool StaticRenderMethod(Graphics g, Offscreen offscreen);

	public delegate void LayoutMethod(out int width, out int height, out Image.Format format, out Image.Filter filterMode);

	private RenderMethod render_;
	private StaticRenderMethod staticRender_;
	private LayoutMethod layout_;

	/// <summary>描画の順番</summary>
	private int order_;

	private Image image_;

	/// <summary>まだ一度も描かれていないかどうか</summary>
	private bool empty_ = true;

	/// <summary>最後に描いたフレーム</summary>
	private int renderedFrame_ = -1;

	private Offscreen() {
	}

	public static Offscreen CreateOffscreen(RenderMethod render, StaticRenderMethod staticRender, LayoutMethod layout, int order) {
		Offscreen o = new Offscreen();
		o.render_ = render;
		o.staticRender_ = staticRender;
		o.layout_ = layout;
		o.order_ = order;
		return o;
	}

	/// <summary>まだ一度も描かれていないかどうか</summary>
	public bool IsEmpty {
		get { return empty_; }
	}

	/// <summary>このフレームの絵(まだならここで描く)</summary>
	public Image Image {
		get {
			Render();
			return image_;
		}
	}

	private void Render() {
		int frame = UnityEngine.Time.frameCount;
		if (renderedFrame_ == frame) {
			return;
		}
		renderedFrame_ = frame;

		int width;
		int height;
		Image.Format format;
		Image.Filter filter;
		layout_(out width, out height, out format, out filter);
		if (image_ == null || image_.GetWidth() != width || image_.GetHeight() != height) {
			if (image_ != null) {
				image_.Dispose();
			}
			image_ = Image.CreateImage("offscreen", width, height, format, filter);
			empty_ = true;
		}

		// 描き終えたときだけ絵が替わる(render が false なら前の絵のまま)
		Graphics g = image_.GetGraphics();
		g.BeginFrame();
		if (empty_ && staticRender_ != null) {
			staticRender_(g, this);
		}
		if (render_(g, this)) {
			g.EndFrame();
			empty_ = false;
		}
	}

	public void Dispose() {
		if (image_ != null) {
			image_.Dispose();
		}
		image_ = null;
		empty_ = true;
	}
}
}
