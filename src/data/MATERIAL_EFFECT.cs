/*
 * MATERIAL_EFFECT.cs
 * Kinds of effect a sweet's material leaves on a customer, the index into Human.effectFrame_
 * (frames the effect still lasts).
 * Value worked out from the code: SILVER is the only kind the code names, so it is the first
 * slot of Human.effectFrame_.
 */
namespace data
{
	public enum MATERIAL_EFFECT
	{
		SILVER = 0,
	}
}
