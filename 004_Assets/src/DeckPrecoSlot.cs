/*
 * Shows the preset deck slot and loads its god pictogram through a coroutine on GameSingleton,
 * stopping any earlier load first and again on destroy. The load callback clears the handle, so
 * IsLoadingAssets stays true from the start of a load until its sprite arrives.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckPrecoSlot : AbstractDeckSlot, IAssetBundleLoaderUI {

	[SerializeField] private Image m_godPicto;
	
	private Coroutine m_setInfoCoroutine;
	
	public bool IsLoadingAssets() {
		return m_setInfoCoroutine != null;
	}

	void OnDestroy() {
		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}
	}

	public override void setInfo(Deck deck) {

		base.setInfo(deck);

		if (this.m_setInfoCoroutine != null) {
			GameSingleton.Instance.StopCoroutine(this.m_setInfoCoroutine);
		}

		if (deck == null) {
			Debug.LogError("[DeckPrecoSlot] deck cannot be null");
			return;
		}

		this.m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(
			GameSingleton.Instance.GodUIAssetDictionnary.Load(deck.God, GodCommonUIAssetType.DeckSelection, 
				(Sprite sprite) => {
					m_godPicto.sprite = sprite;
					this.m_setInfoCoroutine = null;
				}
			)
		);
	}
}
