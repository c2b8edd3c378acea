/*
 * MODE.cs
 * Making modes as MakingForm.GetNowMode() returns them (an int).
 * Value worked out from the code: MakingForm treats mode 0 as the normal making (the creation
 * point check runs when GetNowMode() == 0); 1 and 2 are the other modes.
 */
namespace data
{
	public static class MODE
	{
		public const int NORMAL = 0;
	}
}
