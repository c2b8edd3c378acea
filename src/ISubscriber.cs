/*
 * Receives the events of the publishers it subscribed to through EventManager.Subscribe.
 */
public interface ISubscriber
{
	void OnNotify(string publisherName, string eventName, object[] args);
}
