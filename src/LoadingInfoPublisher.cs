/// <summary>
/// Publishes loading events under the name "loading" through Notify: the loading name, the current
/// and total phase, a progress float, and an argument-less init_ok.
/// </summary>
public class LoadingInfoPublisher : EventManager.Publisher
{
	public override string Name
	{
		get
		{
			return "loading";
		}
	}
	public void NotifyLoadingName(string s)
	{
		this.Notify("name", new object[]
		{
			s
		});
	}
	public void NotifyPhase(int current, int total)
	{
		this.Notify("phase", new object[]
		{
			current,
			total
		});
	}
	public void NotifyProgress(float prog)
	{
		this.Notify("progress", new object[]
		{
			prog
		});
	}
	public void NotifyInitOk()
	{
		this.Notify("init_ok", new object[0]);
	}
}
