/*
 * TouchEvent.cs
 * A touch on a component, handed to the surface's OnTouchEvent (and by the GameView to the form):
 * the component, the kind of touch, the point in the surface's coordinates, and how far the finger
 * moved since the last event.
 * Kinds:  0 pressed on the component       1 released on the component first pressed
 *         2 the finger slid onto it         3 the finger slid off it
 *         5 released on it                  6 released away from the component first pressed
 *         8 dragged (to the component first pressed)
 *        10 the finger slid off the component first pressed
 */
namespace bririlin.unity.ui {

public class TouchEvent {
	public TouchComponent component;

	public int type;

	public int x;

	public int y;

	public float dx;

	public float dy;

	public TouchEvent(TouchComponent component, int type, int x, int y, float dx, float dy) {
		this.component = component;
		this.type = type;
		this.x = x;
		this.y = y;
		this.dx = dx;
		this.dy = dy;
	}
}
}
