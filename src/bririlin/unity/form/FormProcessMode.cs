/*
 * FormProcessMode.cs
 * How the form manager treats a form on its stack.
 */
namespace bririlin.unity.form {
public enum FormProcessMode {
	/// <summary>通常(描画され、最前面なら更新される)</summary>
	NORMAL,
	/// <summary>更新を飛ばす(描画はされる)</summary>
	SKIP,
	/// <summary>無効(描画も更新もしない)</summary>
	DISABLE
}
}
