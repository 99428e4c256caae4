/*
 * Shows one non-interactive card preview that fades in and out through a CanvasGroup, with a
 * capacities tooltip attached to its right side. Each show takes a card view from a pool. When the
 * fade-out completes, the view goes back to the pool and the object is deactivated. If ShowPreview
 * is called while a card is still shown, the old card is released at once and the new one appears
 * with no delay or fade.
 */
using UnityEngine;
using UnityEngine.UI;


public class MiniHistoryCardPreview : MonoBehaviour
{
	[SerializeField]
	private RectTransform	m_cardDummy;

	[SerializeField]
	private CanvasGroup		m_cardCanvasGroup;

	private CardViewPool				m_cardViewPool;
	private CardView					m_currentCardView;
	private CardCapacitiesTooltipUI		m_cardCapacityTooltip;

	void Awake()
	{
		m_cardViewPool = new CardViewPool("MiniHistoryCardPreviewPool_cardview");
	}

	void Start()
	{
		m_cardCanvasGroup.alpha = 0;
	}

	void OnDestroy()
	{
		if (m_cardViewPool != null)
			m_cardViewPool.destroy();

		if (m_cardCapacityTooltip != null)
		{
			Destroy(m_cardCapacityTooltip.gameObject);
			m_cardCapacityTooltip = null;
		}
	}

	public void ShowPreview(CardInstance cardInstance, float delay = 0.0f, float duration = 0.2f)
	{
		// Stops any running fade. Otherwise a pending hide fade would finish and release the card
		// that is set up below.
		LeanTween.cancel(gameObject);
		if (m_currentCardView != null)
		{
			onHideComplete();
			// Replacing a visible card skips the fade entirely. This zero delay and duration also
			// reach the tooltip's Open below.
			delay = 0;
			duration = 0;
		}
			

		gameObject.SetActive(true);
		m_currentCardView              = setupCard(cardInstance);
		m_cardCanvasGroup.alpha        = 0;

		LeanTween.value(gameObject, (float a) => { m_cardCanvasGroup.alpha = a; }, m_cardCanvasGroup.alpha, 1.0f, duration).setDelay(delay);

		if (m_cardCapacityTooltip == null)
		{
			// The tooltip is created once and reused across previews, and OnDestroy destroys it.
			m_cardCapacityTooltip = GameObject.Instantiate(OmgMain.TooltipFactory.CardCapacityTooltip);

		}
		m_cardCapacityTooltip.attachToCard(m_currentCardView, CardCapacitiesTooltipUI.HorizontalAlignement.RIGHT, CardCapacitiesTooltipUI.VerticalAlignement.MIDDLE);
		m_cardCapacityTooltip.Open(delay, duration);


	}

	public void HidePreview(float delay = 0.0f, float duration = 0.2f)
	{
		if (m_currentCardView == null)
			return;

		LeanTween.cancel(gameObject);
		// The card is released only when this fade finishes, in onHideComplete. A ShowPreview call
		// during the fade cancels it.
		LeanTween.value(gameObject, (float a) => { m_cardCanvasGroup.alpha = a; }, m_cardCanvasGroup.alpha, 0.0f, duration).setDelay(delay).setOnComplete(onHideComplete);

		if (m_cardCapacityTooltip != null)
		{
			m_cardCapacityTooltip.Close(0.0f, 0.1f);

		}


	}

	private void onHideComplete()
	{
		if (m_currentCardView == null)
		{
			Debug.LogError("[MiniHistoryCardPreview] currentCardView is null during onHideComplete, this should not happend");
			return;
		}

		m_cardViewPool.releaseItem(m_currentCardView);
		m_currentCardView = null;

		gameObject.SetActive(false);
	}

	private CardView setupCard(CardInstance cardInstanc)
	{
		bool newInstance;
		CardView cv = m_cardViewPool.getFreeItem(cardInstanc.TradingCard.CardType, out newInstance);

		cv.transform.SetParent(m_cardDummy, false);
		cv.transform.localScale    = Vector3.one;
		cv.transform.localPosition = Vector3.zero;

		cv.SetCardInstance(cardInstanc, null, null);
		cv.gameObject.SetActive(true);
		// Only views the pool reports as new are made non-interactive here: no input, no raycasts,
		// no collider and no render-texture fade. A reused view is not set up again.
		if (newInstance)
		{
			CanvasGroup cg         = cv.GetComponent<CanvasGroup>();
			cg.interactable        = false;
			cg.blocksRaycasts      = false;

			cv.EnableCollider(false);

			cv.RttFadeDuration     = 0.0f;
		}

		return cv;
	}
}
