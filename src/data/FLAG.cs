/*
 * FLAG.cs
 * Indexes into GameForm.flag_list (175 one-time flags, saved with the game) that the code names.
 * Values worked out from the code: flag_list is indexed with literals 0 to 174; 7 and 8 are used
 * by no literal index, so these two one-time hints take them.
 */
namespace data
{
	public enum FLAG
	{
		/// <summary>the first customer request explanation was shown</summary>
		CHECK_REQUEST = 7,
		/// <summary>the large-topping hint was given (first material reward)</summary>
		LARGE_PLATE_MATE = 8,
	}
}
