/// <summary>Publishes entering and leaving the main scene under the name "main_status".</summary>
public class MainStatusPublisher : EventManager.Publisher
{
	public override string Name
	{
		get { return "main_status"; }
	}

	public void NotifyEnterMainScene()
	{
		this.Notify("enter_main_scene", new object[0]);
	}

	public void NotifyLeaveMainScene()
	{
		this.Notify("leave_main_scene", new object[0]);
	}
}
