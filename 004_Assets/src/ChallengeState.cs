using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class is not used by the ChallengeUI
/// </summary>
public class ChallengeState : MonoBehaviour
{
	#region SerializeFields

	[SerializeField]
	private Image m_tickImage;

	#endregion

	/// <summary>
	/// set the challengeState as completed or not
	/// </summary>
	public bool Selected
	{
		// Only a setter exists; the state is read from the tick image's active state.
		set { m_tickImage.gameObject.SetActive(value); }
	}
}
