/*
 * Shows a rank as text built from the rank and ranking values, along with the matching sprite from
 * an assigned set of rank pictures.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rank : MonoBehaviour
{
	[SerializeField]
	private Text		m_rankText;

	[SerializeField]
	private Image		m_rankImage;

	[SerializeField]
	[Header("Resources")]
	private RankPictos	m_rankPictos;

	public void setRank(int rank, long ranking)
	{
		m_rankText.text     = RankPictos.getRank(rank, ranking);
		m_rankImage.sprite  = m_rankPictos.getSprite(rank);
	}
}
