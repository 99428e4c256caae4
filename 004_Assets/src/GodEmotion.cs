/*
 * Six emotions; Neutral is 0, so an unset value reads Neutral.
 */
using UnityEngine;

public enum GodEmotion
{
	Neutral,
	Happy,
	Angry,
	Sad,
	Proud,
	Surprised
}
