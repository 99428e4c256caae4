using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Cards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

/// <summary>
/// manage the render of CardView to Rtt
/// </summary>
public class CardRttManager : MonoBehaviour
{

    #region statics &enum

    /// <summary>
    /// the render mode, when display card
    /// </summary>
	public enum DisplayMode
	{
		/// <summary>
		/// no Rtt card, and all the Rtt are destroyed, the card are only visible on the board
		/// </summary>
        None,
		/// <summary>
		/// all card are rendered in a Rtt exept the infinites
		/// </summary>
        ExeptInfinites,
		/// <summary>
		/// all cards are rendered in Rtt
		/// </summary>
		All
	}

    #endregion

    #region SerializeFields

    [SerializeField]
    private Material m_material;
    [SerializeField]
    private Material m_shadowMaterial;
    [SerializeField]
    private Material m_textShadowMaterial;

    [SerializeField]
    private DisplayMode m_mode = DisplayMode.ExeptInfinites;

    [SerializeField]
    private int m_maxRenderByFrame = 1;

    [SerializeField]
    private int m_textureSize;

    #endregion

    #region private vars

    private static int _ShadowColor;
    private static int _ShadowX;
    private static int _ShadowY;
    private static int _ShadowWorldScaleFactor;

    private Camera m_camera;
    private Canvas m_canvas;

    /// <summary>
    /// cards registered to display in Rtt
    /// </summary>
    private List<CardView> m_cards = new List<CardView>();

    /// <summary>
    ///  cards waiting to render queue
    /// </summary>
    private List<CardView> m_waitingList = new List<CardView>();

    private Dictionary<CardType, CardForRender> m_cardsForRender = new Dictionary<CardType, CardForRender>();

    /// <summary>
    /// amount of Rtt allocated by CardRttManager
    /// </summary>
    private int m_rttCount;

    /// <summary>
    /// last rendered Rtt, fallback if card Rtt targeted is null, as the loss of the user of RenderTexture instance
    /// </summary>
    [SerializeField]
    private RenderTexture m_lastRenderedRtt;

    private int m_lastTextureQualitySettings;

    #endregion

    #region private static vars

    private static CardRttManager m_instance = null;

    #endregion

    #region public accessors

    public static CardRttManager Instance { get { return m_instance; } }

    /// <summary>
    /// gets the card Rtt layer
    /// </summary>
    private int Layer { get { return LayerMask.NameToLayer("CardRtt"); } }

    /// <summary>
    /// gets the render mode
    /// </summary>
    public DisplayMode Mode { get { return m_mode; } }

    public List<CardView> Cards { get { return m_cards; } }

    public Dictionary<CardType, CardForRender> CardsForRender { get { return m_cardsForRender; } }

    #endregion

    #region MonoBehaviours

    private void Awake()
    {
        m_instance = this;
        _ShadowColor = Shader.PropertyToID("_ShadowColor");
        _ShadowX = Shader.PropertyToID("_ShadowX");
        _ShadowY = Shader.PropertyToID("_ShadowY");
        _ShadowWorldScaleFactor = Shader.PropertyToID("_ShadowWorldScaleFactor");

        // setup things
        Setup();

        m_lastTextureQualitySettings = UnityEngine.QualitySettings.masterTextureLimit;
    }

    void OnDestroy()
    {
        m_instance = null;
        SetDisplayMode(DisplayMode.None);
    }

    private void Update()
    {
        if (m_mode == DisplayMode.None)
            return;

        if (QualitySettings.masterTextureLimit != m_lastTextureQualitySettings)
        {
            // A change of texture limit makes every existing Rtt the wrong size, so all are
            // destroyed and visible cards are rendered again this frame instead of waiting in the
            // queue.
            Debug.LogWarningFormat("[CardRttManager] Texture quality changed, force recreate; frame: {0}", Time.frameCount);
            DestroyAllRtt();
            ReRenderAllInstantly();
            m_lastTextureQualitySettings = QualitySettings.masterTextureLimit;
        }

        // Only the last rendered Rtt is checked; when it reports not created, the others are
        // assumed lost too and every visible card is rendered again.
        if (IsRttLost())
        {
            Debug.LogWarningFormat("[CardRttManager] lost Rtt, force recreate; frame: {0}", Time.frameCount);
            // Cleared first so that a card without its own Rtt cannot be handed the lost texture.
            m_lastRenderedRtt = null;
            ReRenderAllInstantly();
        }

        if (m_waitingList.Count == 0)
            return;

        // At most m_maxRenderByFrame cards are rendered per frame, oldest first; with 0 or less
        // the queue is never drained.
        for (int i = 0; i < m_maxRenderByFrame; ++i)
        {
            if (m_waitingList.Count > 0)
            {
                Render(m_waitingList[0]);
                m_waitingList.RemoveAt(0);
            }
        }
    }

	void ReRenderAllInstantly()
    {
        // Cards rendered here would otherwise be rendered a second time from the queue.
        m_waitingList.Clear();
        int count = m_cards.Count;
        for (int i = 0; i < count; ++i)
        {
            // Cards whose front Rtt is hidden are skipped; they get no texture until they are
            // queued again.
            if (m_cards[i].IsFrontRttVisible)
                Render(m_cards[i]);
        }
    }

    bool IsRttLost()
    {
        // With no render done yet, or after all Rtt are destroyed, nothing counts as lost.
        if (m_lastRenderedRtt == null)
            return false;
        else
            return !m_lastRenderedRtt.IsCreated();
    }

    #endregion

    /// <summary>
    /// when mode change, display some or all card in Rtt
    /// </summary>
    /// <param name="mode"></param>
    public void SetDisplayMode(DisplayMode mode)
    {
        // Setting the same mode again does nothing, so cards are never re-enabled twice.
        if (m_mode == mode)
            return;

        DisplayMode oldMode = m_mode;
        m_mode = mode;

        switch (m_mode)
        {
            case DisplayMode.None:
                // Cards keep their registration in None, so leaving None can enable them all
                // again.
                int count = m_cards.Count;
                for (int i = 0; i < count; ++i)
                    m_cards[i].SetRttEnable(false);

                m_waitingList.Clear();

                DestroyAllRtt();
                break;

            case DisplayMode.ExeptInfinites:
            case DisplayMode.All:
                m_waitingList.Clear();
                // Coming from None every card must enable its Rtt; between the two Rtt modes each
                // card only re-evaluates its use of the Rtt.
                if (oldMode == DisplayMode.None)
                {
                    count = m_cards.Count;
                    for (int i = 0; i < count; ++i)
                        m_cards[i].SetRttEnable(true);
                }
                else
                {
                    count = m_cards.Count;
                    for (int i = 0; i < count; ++i)
                        m_cards[i].UpdateUseRttState(CardView.RttReason.ModeChanged);
                }

                break;
        }
    }

    /// <summary>
    /// add a CardView ref to be rendered to Rtt
    /// </summary>
    /// <param name="cardView"></param>
    public bool AddCreatedCard(CardView cardView)
    {
        // A card is registered once; a duplicate is refused and logged, returning false.
        if (m_cards.Contains(cardView))
        {
            Debug.LogErrorFormat("[CardRttManager] trying to add a card twice: {0}", cardView.name);
            return false;
        }

        // In None the card is registered but not enabled; SetDisplayMode enables it later.
        if (m_mode != DisplayMode.None)
            cardView.SetRttEnable(true);

        m_cards.Add(cardView);

        return true;
    }

    /// <summary>
    /// remove a CardView ref to be rendered for Rtt
    /// </summary>
    /// <param name="cardView"></param>
    public bool RemoveDestroyedCard(CardView cardView)
    {
        // Removing a card never registered is refused and logged, returning false.
        if (!m_cards.Contains(cardView))
        {
            Debug.LogErrorFormat("[CardRttManager] trying to remove non added card: {0}", cardView.name);
            return false;
        }

        cardView.SetRttEnable(false);

        m_cards.Remove(cardView);
        // last card out, let's free some memory
        if (m_cards.Count == 0)
            DestroyAllRtt();

        return true;
    }

    public bool AddToRenderQueue(CardView card)
    {
        // Cards without a trading card are never queued or rendered.
        if (!card.CardInstance.HasTradingCard)
            return false;

        // if ask for immediat generation, we don't wait for the end of the frame
        if(card.RttGenerateImmediate && !PlayerPreferences.UseMobileUI)
        {
            Render(card);
            return false;
        }

        // A card appears in the queue only once; asking again leaves its place unchanged.
        if (!m_waitingList.Contains(card))
        {
            m_waitingList.Add(card);
            return true;
        }

        return false;
    }

    public bool RemoveFromRenderQueue(CardView card)
    {
        return m_waitingList.Remove(card);
    }

    /// <summary>
    /// lib the cardView used rtt
    /// </summary>
    /// <param name="card"></param>
    public void ReleaseRenderTexture(CardView card)
    {
        if (card.Rtt != null)
        {
            // The pool is looked up by card type, so a render for that type must already have
            // created its entry.
            m_cardsForRender[card.TradingCard.CardType].rttPool.ReleaseItem(card.Rtt);

            // ask render texture to free internal memory ( depth buffer...)
            card.Rtt.DiscardContents();

            // Clearing the image keeps it from showing a texture that the pool may hand to another
            // card.
            card.RttRenderImage.texture = null;
        }
    }

    private void Render(CardView cardView)
    {
        if (cardView.CardInstance == null)
        {
            Debug.LogWarningFormat("[CardImposterManager] cannot Rtt, card has no cardInstance: {0}", cardView.gameObject.name);
            return;
        }

        // A card not using the Rtt is given a null texture instead of a render.
        if(!cardView.IsUsingRtt)
        {
            cardView.ApplyRttTexture(null, Vector2.zero);
            return;
        }

        // prepare the data for use to render
        CardCharac characData = OmgMain.GetCardCharac(cardView.CardInstance);
        CardCounter counterValue = OmgMain.GetCounterValue(cardView.CardInstance);
        TradingCardAsset tradingCard = cardView.TradingCard;

        // get the cardForRender by the type
        CardForRender cardForRender = GetCardToRender(cardView);

        // get the cardRttableDisplay
        CardViewRttableDisplay cardRttableDisplay = cardForRender.cardRttableDisplay;

        // setup display
        cardRttableDisplay.SetCardInstance(tradingCard);
        cardRttableDisplay.SetDescription(cardView.Description);
        cardRttableDisplay.SetActionPoints(cardView.Ap, characData);
        cardRttableDisplay.SetCounter(counterValue, cardView.Visual.transform);

        // Only summons show movement, attack, life, silence, families and property icons; other
        // types keep just cost, description and counter.
        if (tradingCard.CardType == CardType.Summon)
        {
            SummonCardData summonCardData = (SummonCardData)tradingCard.CardData;
            cardRttableDisplay.SetMovementPoints(cardView.Mp, characData, summonCardData.HasMovement());
            cardRttableDisplay.SetAttackPoints(cardView.At, characData);
            cardRttableDisplay.SetLifePoints(cardView.Hp, characData);
            cardRttableDisplay.SetSilenced(cardView.IsSilenced);
            cardRttableDisplay.SetFamilies(cardView.Families);
            cardRttableDisplay.SetPropertyIcon(tradingCard.CardDataAsset.Capacities);
        }

        // display
        cardForRender.setVisible(true);

        // get a rtt
        m_lastRenderedRtt = cardView.Rtt;

        // if we do not already have a Render Texture, take a free one
        if (m_lastRenderedRtt == null)
        {
            bool lostRtt;
            m_lastRenderedRtt = cardForRender.rttPool.GetFreeItem(out lostRtt);
        }

        // we check validity of the Rtt because bug with mobile, creating an new Rtt may be lost and empty when unity kick inside
        if (!m_lastRenderedRtt.IsCreated())
        {
            m_lastRenderedRtt.Create();
            Debug.LogFormat("[CardRttManager] Render texture is not in created state, re-create it: {0}", m_lastRenderedRtt.name);
        }

        // render inside
        m_camera.targetTexture = m_lastRenderedRtt;
        m_camera.Render();
        m_camera.targetTexture = null;

        // tell the card we've done
        cardView.ApplyRttTexture(m_lastRenderedRtt, cardForRender.size);

        // reset components for display/reuse
        cardForRender.setVisible(false);
        // Image references are dropped after each render so the shared display does not hold a
        // card's sprites.
        cardRttableDisplay.DisposeImagesRef();
    }

    /// <summary>
    /// gets/create by type, the multi card needed to render
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    private CardForRender GetCardToRender(CardView card)
    {
        ICardInstance cardInstance = card.CardInstance;
        CardForRender cardForRender;

        // First render of a type builds its display object and pool; later renders reuse them.
        if (!m_cardsForRender.TryGetValue(cardInstance.TradingCard.CardType, out cardForRender))
        {
            // create by instantiate the prefab, to get the same MonoBehaviour type
            CardView prefab = OmgMain.PrefabFactory.GetCardPrefab(cardInstance.TradingCard.CardType);
            CardViewRttableDisplay prefabRttableDisplay = prefab.RttableDisplay;

            // create a card
            CardViewRttableDisplay createdRttableDisplay = (CardViewRttableDisplay)Instantiate(prefabRttableDisplay, m_canvas.transform, false);
            createdRttableDisplay.gameObject.layer = Layer;

            // set good position
            Bounds childrenLocalBounds = (createdRttableDisplay.transform as RectTransform).getChildrenLocalBounds();
            Vector3 localCenter = -Vector3.Scale(childrenLocalBounds.center, createdRttableDisplay.transform.lossyScale);
            // Size is rounded up to whole units so the texture never crops the card edge.
            Vector3 sizeFloat = new Vector2(Mathf.CeilToInt(childrenLocalBounds.size.x), Mathf.CeilToInt(childrenLocalBounds.size.y));

            // set square texture
            float textureRatio = sizeFloat.x / sizeFloat.y;
            // Height is fixed at m_textureSize and width follows the card ratio; e.g. 256 with a
            // 150x200 card gives 192x256 and a scale of 1.28.
            Vector3 textureSize = new Vector2((int)(m_textureSize * textureRatio), m_textureSize);
            float cardScaleFactor = textureSize.y / sizeFloat.y;

            createdRttableDisplay.transform.localScale = new Vector3(cardScaleFactor, cardScaleFactor, cardScaleFactor);
            createdRttableDisplay.transform.localPosition = new Vector3(localCenter.x, localCenter.y, 0f) * cardScaleFactor;

            Graphic[] graphics = createdRttableDisplay.gameObject.GetComponentsInChildren<Graphic>(true);
            for (int i = 0; i < graphics.Length; i++)
            {
                // The shadow graphic gets its own material, every other graphic the shared card
                // material.
                if (graphics[i].gameObject != createdRttableDisplay.Shadow.gameObject)
                {
                    graphics[i].material = m_material;
                }
                else
                {
                    graphics[i].material = m_shadowMaterial;
                }
            }

            Shadow[] shadows = createdRttableDisplay.gameObject.GetComponentsInChildren<Shadow>(true);
            // Each UI Shadow effect is replaced by its own copy of the text-shadow material
            // carrying its colour, offset and card scale, then the effect is removed.
            for (int i = 0; i < shadows.Length; i++)
            {
                Shadow shadow = shadows[i];
                Material textMat = new Material(m_textShadowMaterial);
                textMat.name = m_textShadowMaterial.name + "_" + i;
                textMat.SetColor(_ShadowColor, shadow.effectColor);
                textMat.SetFloat(_ShadowX, shadow.effectDistance.x);
                textMat.SetFloat(_ShadowY, shadow.effectDistance.y);
                // Shadow offsets are in unscaled units, so the shader receives the scale factor
                // applied to the display.
                textMat.SetVector(_ShadowWorldScaleFactor, Vector3.one * cardScaleFactor);
                shadow.gameObject.GetComponent<Graphic>().material = textMat;
                Destroy(shadow);
            }

            // prepare the Rtt and pool
            cardForRender = new CardForRender();
            cardForRender.cardRttableDisplay = createdRttableDisplay;
            cardForRender.canvasGroup = createdRttableDisplay.gameObject.AddComponent<CanvasGroup>();
            cardForRender.size = sizeFloat;
            cardForRender.rttPool = new ObjectPool<RenderTexture>();
            // Textures are made at the type's full size; CreateRtt shrinks them by the current
            // texture limit.
            cardForRender.rttPool.CreateItem = () => CreateRtt((int)textureSize.x, (int)textureSize.y);
            cardForRender.setVisible(false);

            // record card type
            m_cardsForRender.Add(cardInstance.TradingCard.CardType, cardForRender);
        }

        // A second lookup returns the same entry as TryGetValue or the one just added.
        cardForRender = m_cardsForRender[cardInstance.TradingCard.CardType];
        return cardForRender;
    }

    /// <summary>
    /// setup things
    /// </summary>
    private void Setup()
    {
        m_camera = new GameObject("CardImposterCamera").AddComponent<Camera>();
        m_camera.transform.SetParent(transform, false);
        // Kept inactive so the camera only draws when Render calls it.
        m_camera.gameObject.SetActive(false);

        m_camera.orthographic = true;
        m_camera.clearFlags = CameraClearFlags.SolidColor;
        // Transparent clear colour keeps the card's outline transparent in the texture.
        m_camera.backgroundColor = new Color(1f, 1f, 1f, 0f);
        m_camera.renderingPath = RenderingPath.UsePlayerSettings;
        m_camera.depthTextureMode = DepthTextureMode.None;
        m_camera.useOcclusionCulling = false;
        m_camera.hdr = false;

        // The camera sees only the CardRtt layer, so only the display objects placed on it are
        // captured.
        m_camera.cullingMask = 1 << Layer;
        m_camera.gameObject.layer = Layer;

        // Half the texture height matches orthographic size to the display scaled to
        // m_textureSize, one unit per pixel.
        m_camera.orthographicSize = (m_textureSize / 2f);

        m_canvas = new GameObject("CardImposterCanvas").AddComponent<Canvas>();
        m_canvas.transform.SetParent(transform, false);
        // The canvas sits 100 units ahead of the camera so the display lies within its view.
        m_canvas.transform.localPosition = Vector3.forward * 100f;
        m_canvas.renderMode = RenderMode.WorldSpace;
        m_canvas.worldCamera = m_camera;
        m_canvas.gameObject.layer = Layer;
        m_canvas.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// create a Rtt texutre
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    private RenderTexture CreateRtt(int width, int height)
    {
        // Size follows the texture limit: limit 0 keeps full size, limit 1 halves it, e.g. 192x256
        // becomes 96x128.
        float textureQualityFactor = 1f / (QualitySettings.masterTextureLimit + 1);
        width = Mathf.RoundToInt(textureQualityFactor * width);
        height = Mathf.RoundToInt(textureQualityFactor * height);
        RenderTexture rt = new RenderTexture(width, height, 0, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Default);
        rt.name = "Rtt " + m_rttCount;
        rt.generateMips = false;
        rt.useMipMap = false;
        // Kept from unloading so a resource cleanup does not free textures the pool still holds.
        rt.hideFlags = HideFlags.DontUnloadUnusedAsset;
        rt.Create();

        m_rttCount++;

        return rt;
    }

    /// <summary>
    /// destroy all RenderTexture created
    /// </summary>
    private void DestroyAllRtt()
    {
        Debug.Log("[CardRttManager] destroy all Rtt");

        int count = m_cards.Count;
        for (int i = 0; i < count; ++i)
        {
            // Cards keep their Rtt references; the textures are destroyed below, so images are
            // emptied and hidden first.
            if (m_cards[i].Rtt != null)
            {
                m_cards[i].Rtt.DiscardContents();
                m_cards[i].RttRenderImage.texture = null;
                m_cards[i].RttRenderImage.gameObject.SetActive(false);
            }
        }

        foreach (var item in m_cardsForRender)
        {
            // destroy the pooled RenderTextures
            ObjectPool<RenderTexture> pool = item.Value.rttPool;
            // Every item is returned to the free list so that all of them, in use or not, are
            // released and destroyed.
            pool.ReleaseAllItem();

            for (int i = 0; i < pool.FreeList.Count; ++i)
            {
                pool.FreeList[i].Release();
                Destroy(pool.FreeList[i]);
            }

            pool.FreeList.Clear();
        }

        // Counting restarts only for texture names; display objects and pools remain for reuse.
        m_rttCount = 0;

        m_lastRenderedRtt = null;
    }

    #region internal class

    /// <summary>
    /// store resources ref to display and render a type of CardView
    /// </summary>
	public class CardForRender
    {
        public CardViewRttableDisplay cardRttableDisplay;
        public CanvasGroup canvasGroup;
        public Vector2 size;
        public ObjectPool<RenderTexture> rttPool;

        /// <summary>
        /// Hidden through alpha instead of deactivation, keeping the display active between
        /// renders.
        /// </summary>
        public void setVisible(bool value)
        {
            canvasGroup.alpha = value ? 1f : 0f;
        }
    }

    #endregion
}
