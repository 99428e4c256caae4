/*
 * Adds a pile position number to the card slot. Setting CardIndex updates the index label, and
 * IndexAlpha fades the label through its CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Code.Game.Main;

public class CardViewUI_Pile : CardViewUI
{
	[SerializeField]	protected Text m_indexText;
	[SerializeField]	protected CanvasGroup m_indexCanvasGroup;

	protected int m_cardIndex;

	public int CardIndex{
		get { 
			return m_cardIndex; 
		}
		set{ 
			m_cardIndex = value;
			m_indexText.text = value.ToString();
		}
	}
	public float IndexAlpha{
		set { 
			m_indexCanvasGroup.alpha = value; 
		}
	}
}
