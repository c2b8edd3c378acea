/*
 * The framework's debug helper. The first-commit code names it only in one alias
 * (form/GameForm.MainMenus.cs: using Debug = bririlin.unity.util.Debug;) and uses no member of it; the
 * code's Debug.Log/LogError/LogWarning calls are the engine's UnityEngine.Debug.
 */
namespace bririlin.unity.util
{
	public static class Debug
	{
	}
}
