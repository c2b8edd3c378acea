/// <summary>Steps of the login sequence that LoginStatus runs.</summary>
public enum ELoginState
{
	INI_GAME,
	GET_SERVERLIST,
	PLAY_MOVIE,
	SERVER_LIST,
	LOGIN_FINISHED,
	CREATE_ROLE,
	ENTERGAME
}
