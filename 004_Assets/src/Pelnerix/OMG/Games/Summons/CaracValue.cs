using UnityEngine;

namespace Pelnerix.OMG.Games.Summons
{
	/// <summary>
	/// One characteristic shown on a summon (attack, life, movement...): its icon.
	/// </summary>
	public class CaracValue:MonoBehaviour
	{
		[SerializeField]protected SpriteRenderer m_picto;
	}
}
