/*
 * Keeps a registry of UI screens keyed by menu id and creates each screen from an asset bundle (as
 * a coroutine or immediately) or through ResourcesLoader. Each new screen is either parented under
 * one of the game's canvases or has its own Canvas pointed at a camera, and callers look screens
 * up later by menu id. Initialize builds the startup screens in a fixed order, and GetPrefabName
 * adds a "_Mobile" suffix for listed menus when the mobile UI preference is on. The info and
 * rating popups replace any earlier instance and set their registry entry to null once closed. A
 * shared full-screen blocker stays visible while any caller holds a block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Game.UI.Defy;
using Assets.Code.Core.Extensions;
using UnityEngine;
using UnityEngine.UI;

public partial class UICreator
{
    /// <summary>
    /// Chooses how InstantiateUI places an instance. Standard, Middle and Top reparent it under a
    /// game canvas, OwnCanvas and Board set the camera of the instance's own Canvas, and None
    /// leaves it unparented.
    /// </summary>
    public enum CanvasLevel
    { 
        None,
        Standard,
        Middle,
        Top,
        OwnCanvas,
        Board
    }

	/// <summary>
	/// Set by the constructor, so the first access to Instance creates it.
	/// </summary>
	static UICreator m_instance = null;

	private PopupInfoUI m_popupPrefab = null;

	/// <summary>
	/// A key can map to null after DestroyPopup or DestroyRating, so HasUI may be true while GetUI
	/// returns null.
	/// </summary>
	readonly Dictionary<ResourcesLoader.UIMenu, MonoBehaviourUI> m_uiInstances;
    /// <summary>
    /// Menus that GetPrefabName maps to a "_Mobile" prefab variant.
    /// </summary>
    readonly HashSet<ResourcesLoader.UIMenu> m_mobileMenus;
	/// <summary>
	/// A list rather than a set, so a blocker added twice must be removed twice before the screen
	/// unblocks.
	/// </summary>
	readonly List<IScreenBlocker> m_screenBlockers = new List<IScreenBlocker>(1);

    /// <summary>
    /// Created lazily by createScreenBlocker on the first BlockScreen call.
    /// </summary>
    private RectTransform m_screenBocker;

    UICreator()
    {
		m_instance = this;

		m_uiInstances = new Dictionary<ResourcesLoader.UIMenu, MonoBehaviourUI>();

        m_mobileMenus = new HashSet<ResourcesLoader.UIMenu>();
        m_mobileMenus.Add(ResourcesLoader.UIMenu.TopUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.NewsUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.LoginUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.ValidateGuestUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.SelectLoginUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.NicknameUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.BetaPopupUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.FastChatUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.TutoDialogUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.CardCollectionUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.CollectionMenuUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.MatchmakingUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.PopupInfoUI);
        m_mobileMenus.Add(ResourcesLoader.UIMenu.RatingUI);
	}
	
	public static UICreator Instance
    {
	    get
	    {
			if (ReferenceEquals(null, m_instance))
            {
		    	m_instance = new UICreator();
			}
		    return m_instance;
	    }
	}

	/// <summary>
	/// The order matters here. TopUI must exist before its GameMenu state is set, and
	/// LinkChatNotification runs last so both chat and notification screens can already be
	/// registered. ChatUI is only created when OmgMain.Chat is non-null; otherwise the link step
	/// finds no chat and does nothing.
	/// </summary>
	public IEnumerator Initialize()
	{
		if (!HasUI(ResourcesLoader.UIMenu.TopUI))
		{
			yield return CreateUIAsync<TopUI>(ResourcesLoader.UIMenu.TopUI, CanvasLevel.Top, null, true);
		}

		yield return CreateUIAsync<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI, CanvasLevel.Top, null, true);
		yield return CreateUIAsync<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI, CanvasLevel.Top, null, true);
		if (OmgMain.Chat != null)
		{
			yield return CreateUIAsync<ChatUI>(ResourcesLoader.UIMenu.ChatUI, CanvasLevel.Top, null, true);
		}
		yield return CreateUIAsync<DirectChallengeUI>(ResourcesLoader.UIMenu.ChallengeUI, CanvasLevel.Top, null, true);

		TopUI.GameMenu.setState(GameMenuUI.State.Login);
		yield return ReplacePopupPrefab();

		LinkChatNotification();
	}

	void LinkChatNotification()
	{
		var chatUi = GetUI<ChatUI>(ResourcesLoader.UIMenu.ChatUI);
		var notificationUi = GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI);
		if (chatUi != null && notificationUi != null)
		{
			chatUi.SetNotificationWindow(notificationUi);
		}
	}

	public UniverseBackgroundUI UniverseBackground
	{
		get
		{
			//We don't load it at start to be sure it will be at the right place in Hierarchy
			if (GetUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI) == null)
			{
				// SetAsFirstSibling puts it first under the standard canvas, so it renders behind
				// the other screens there.
				CreateUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI, false).transform.SetAsFirstSibling();
			}
			return GetUI<UniverseBackgroundUI>(ResourcesLoader.UIMenu.UniverseBackgroundUI);
		}
	}

	public TopUI TopUI
	{
		get {return GetUI<TopUI>(ResourcesLoader.UIMenu.TopUI); }
	}
    
    public ChatUI ChatUI
    {
        get { return GetUI<ChatUI>(ResourcesLoader.UIMenu.ChatUI); }
    }

	public NotificationUI NotificationUI
	{
		get { return GetUI<NotificationUI>(ResourcesLoader.UIMenu.NotificationUI); }
	}

	public DirectChallengeUI ChallengeUI
	{
		get { return GetUI<DirectChallengeUI>(ResourcesLoader.UIMenu.ChallengeUI); }
	}

    /// <summary>
    /// Returns at once if the menu already has a non-null entry. Otherwise it waits one frame at a
    /// time for the bundle and then the prefab to load. If the prefab is missing, it logs and ends
    /// without registering anything. A null gameObjectActive leaves the prefab's own active state.
    /// </summary>
    public IEnumerator CreateUIAsync<T>(ResourcesLoader.UIMenu menu, CanvasLevel canvasLevel = CanvasLevel.Standard, bool? gameObjectActive = null, bool unloadBundle = false) where T : MonoBehaviourUI
    {
	    MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);
	    if (ui != null)
	    {
		    yield break;
	    }

		// The bundle name comes from the plain menu name, while the prefab name may carry the
		// mobile suffix, so both variants are looked up in the same bundle.
		String bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		String prefabName = GetPrefabName(menu);

		var bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
		while (!bundleLoadOp.isDone)
		{
			yield return null;
		}

		var prefabLoadOp = AssetBundleManager.LoadAsset<GameObject>(bundleName, prefabName + ".prefab");
		while (!prefabLoadOp.isDone)
		{
			yield return null;
		}

		GameObject prefab = prefabLoadOp.GetAsset<GameObject>();
		if (prefab == null)
		{
			UnityEngine.Debug.LogError("no prefab " + prefabName + " in bundle " + bundleName);
			yield break;
		}

		T component = prefab.GetComponent<T>();

		T instance = InstantiateUI(canvasLevel, component);

		if (gameObjectActive.HasValue)
		{
			instance.gameObject.SetActive(gameObjectActive.Value);
		}

		// Overwrites any entry for this menu, including a null one.
		m_uiInstances[menu] = instance;

	    if (unloadBundle)
	    {
		    AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
	    }
    }

	/// <summary>
	/// Loads synchronously through ResourcesLoader and replaces the registry entry without checking
	/// for, or destroying, an existing instance.
	/// </summary>
	public T CreateUI<T>(ResourcesLoader.UIMenu menu, bool duplicated, CanvasLevel canvasLevel = CanvasLevel.Standard) where T : MonoBehaviourUI
    {
		string prefabName = GetPrefabName(menu);
		T component = ResourcesLoader.LoadUIMenu<T>(prefabName, duplicated);
		T instance = InstantiateUI(canvasLevel, component);

        m_uiInstances[menu] = instance;
		return instance;
    }
    
    /// <summary>
    /// Returns null for a null prefab. SetParent with worldPositionStays false keeps the prefab's
    /// local layout relative to the new canvas. OwnCanvas and Board expect a Canvas on the prefab
    /// root.
    /// </summary>
    T InstantiateUI<T>(CanvasLevel canvasLevel, T prefab) where T : MonoBehaviourUI
    {
	    if (null == prefab)
		    return null;

	    T result = UnityEngine.Object.Instantiate(prefab);
	    switch (canvasLevel)
	    {
		    case CanvasLevel.Standard:
			    result.transform.SetParent(GameSingleton.Instance.CanvasUI.transform, false);
			    break;
				
		    case CanvasLevel.Middle:
			    result.transform.SetParent(GameSingleton.Instance.CanvasUIMiddle.transform, false);
			    break;
				
		    case CanvasLevel.Top:
			    result.transform.SetParent(GameSingleton.Instance.CanvasUITop.transform, false);
			    break;
				
		    case CanvasLevel.OwnCanvas:
			    result.GetComponent<Canvas>().worldCamera = GameSingleton.Instance.CameraUI;
			    break;
				
		    case CanvasLevel.Board:
			    result.GetComponent<Canvas>().worldCamera = GameSingleton.Instance.CameraBoard;
			    break;
		}
	    return result;
    }
	
	/// <summary>
	/// Also true when the entry is null.
	/// </summary>
	public bool HasUI(ResourcesLoader.UIMenu menu)
	{
		return m_uiInstances.ContainsKey(menu);
	}

	/// <summary>
	/// First tries a direct cast and then GetComponent on the same object, so the registered
	/// component may differ from T as long as both sit on one GameObject.
	/// </summary>
	public T GetUI<T>(ResourcesLoader.UIMenu menu) where T : MonoBehaviourUI
    {
	    MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);
	    if (ui != null)
	    {
		    T result = ui as T;
		    if (result == null)
			    result = ui.GetComponent<T>();
		    return result;
	    }
	    return null;
    }

    /// <summary>
    /// Destroys the instance, drops the key and unloads the bundle if it is loaded. The bundle is
    /// named from the plain menu name.
    /// </summary>
    public void UnloadUI(ResourcesLoader.UIMenu menu)
    {
		    MonoBehaviourUI ui = m_uiInstances.GetIfExists(menu);
		    if (ui != null)
		    {
			    UnityEngine.Object.Destroy(ui.gameObject);
		    }

			m_uiInstances.Remove(menu);

			String bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
			if(AssetBundleManager.GetAssetBundle(bundleName) != null)
			{
				AssetBundleManager.UnloadAssetBundle(bundleName, true, true);
			}
    }

    /// <summary>
    /// Searches by reference. It returns right after the first match because UnloadUI changes the
    /// dictionary, which would break further enumeration.
    /// </summary>
    public void UnloadUI(MonoBehaviour instance)
    {
	    foreach (var pair in m_uiInstances)
	    {
		    if (ReferenceEquals(pair.Value, instance))
		    {
			    UnloadUI(pair.Key);
			    return;
		    }
	    }
    }

	/// <summary>
	/// Caches the PopupInfoUI component for CreatePopupInfo. On a missing prefab, m_popupPrefab
	/// keeps its previous value.
	/// </summary>
	public IEnumerator ReplacePopupPrefab()
	{
		string prefabName = GetPrefabName(ResourcesLoader.UIMenu.PopupInfoUI);
		// Unlike CreateUIAsync, the bundle name here comes from the prefab name, so under mobile
		// UI it includes the suffix.
		string bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(prefabName);

		var bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
		while (!bundleLoadOp.isDone)
		{
			yield return null;
		}

		var prefabLoadOp = AssetBundleManager.LoadAsset<GameObject>(bundleName, prefabName + ".prefab");
		while (!prefabLoadOp.isDone)
		{
			yield return null;
		}

		GameObject prefab = prefabLoadOp.GetAsset<GameObject>();
		if (prefab == null)
		{
			UnityEngine.Debug.LogError("no prefab " + prefabName + " in bundle " + bundleName);
			yield break;
		}

		m_popupPrefab = prefab.GetComponent<PopupInfoUI>();

		AssetBundleManager.UnloadAssetBundle(bundleName, false, true);
	}

	/// <summary>
	/// If popup A is open and B is created, A loses DestroyPopup and instead destroys only itself
	/// on close. Without that swap, A's close would destroy B, since by then the registry entry
	/// points to B. If no bundle prefab was cached, it falls back to ResourcesLoader.
	/// </summary>
	public PopupInfoUI CreatePopupInfo()
	{
		PopupInfoUI popup = GetUI<PopupInfoUI>(ResourcesLoader.UIMenu.PopupInfoUI);

		if (popup != null)
		{
			popup.OnCloseComplete -= DestroyPopup;
			popup.OnCloseComplete += () => { UnityEngine.Object.Destroy(popup.gameObject);};
			popup.Close();
		}

		if (m_popupPrefab == null)
		{
			string prefabName = GetPrefabName(ResourcesLoader.UIMenu.PopupInfoUI);
			m_popupPrefab = ResourcesLoader.LoadUIMenu<PopupInfoUI>(prefabName, true);
		}
		
		PopupInfoUI instance = InstantiateUI(CanvasLevel.OwnCanvas, m_popupPrefab);

		m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI] = instance;

		instance.OnCloseComplete += DestroyPopup;

		return instance;
	}

	/// <summary>
	/// Works like CreatePopupInfo, but the previous rating popup is not closed here and is only
	/// destroyed whenever it closes.
	/// </summary>
	public RatingPopupUI CreateRatingPopupUI()
	{
		RatingPopupUI previous = GetUI<RatingPopupUI>(ResourcesLoader.UIMenu.RatingUI);
		if (previous != null)
		{
			// The earlier popup is detached from DestroyRating and destroys only itself once closed.
			previous.OnCloseComplete -= DestroyRating;
			previous.OnCloseComplete += () => { UnityEngine.Object.Destroy(previous.gameObject); };
		}

		string prefabName = GetPrefabName(ResourcesLoader.UIMenu.RatingUI);
		RatingPopupUI component = ResourcesLoader.LoadUIMenu<RatingPopupUI>(prefabName, false);

		RatingPopupUI instance = InstantiateUI(CanvasLevel.Top, component);	
		m_uiInstances[ResourcesLoader.UIMenu.RatingUI] = instance;

		instance.OnCloseComplete += DestroyRating;

		return instance;
	}

	/// <summary>
	/// Sets the entry to null instead of removing it, so a later CreateUIAsync for this menu builds
	/// a new instance.
	/// </summary>
	void DestroyPopup()
	{
		UnityEngine.Object.Destroy(m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI].gameObject);
		m_uiInstances[ResourcesLoader.UIMenu.PopupInfoUI] = null;
	}

	void DestroyRating()
	{
		UnityEngine.Object.Destroy(m_uiInstances[ResourcesLoader.UIMenu.RatingUI].gameObject);
		m_uiInstances[ResourcesLoader.UIMenu.RatingUI] = null;
	}

	/// <summary>
	/// Lists every key, printing "null" for cleared entries.
	/// </summary>
	public string LogDictionnary()
	{
		string log = "[UICreator] Dictionnary \n";
		foreach(var pair in m_uiInstances)
		{
			log += pair.Key + " : " + (pair.Value != null ? pair.Value.name : "null");
			log += "\n";
		}
		return log;
	}

	public void SetChatActive(bool activated)
	{
		var chat = ChatUI;
		// The UnityEngine.Object bool check is false both for null and for a destroyed object.
		if (chat)
		{
			chat.setActive(activated);
		}
	}

	/// <summary>
	/// Returns the load operation for the caller to wait on. UnloadUIBundle is the matching
	/// release.
	/// </summary>
	public AssetBundleLoadOperation LoadUIBundle(ResourcesLoader.UIMenu menu)
	{
		String bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		return AssetBundleManager.LoadAssetBundle(bundleName, true);
	}

	public void UnloadUIBundle(ResourcesLoader.UIMenu menu)
	{
		String bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(menu.ToString());
		if(AssetBundleManager.GetAssetBundle(bundleName) != null)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, true, true);
		}
	}

	/// <summary>
	/// Loads synchronously and does not register the result in the registry. With the default level
	/// None, the instance stays unparented. If the prefab is missing it returns null, and the
	/// bundle is still unloaded when requested.
	/// </summary>
	public T CreateUIImmediate<T>(ResourcesLoader.UIMenu menu, bool unloadBundle = false, CanvasLevel level = CanvasLevel.None) where T : MonoBehaviourUI
	{
		string prefabName = GetPrefabName(menu);
		String bundleName = AssetBundleUtility.GetUIMenuPrefabBundleName(prefabName);

		GameObject prefab = AssetBundleManager.LoadAssetImmediate<GameObject>(bundleName, prefabName + ".prefab");

		T result = null;
		if (prefab != null)
		{
			T component = prefab.GetComponent<T>();

			result = InstantiateUI(level, component);
		}

		if (unloadBundle)
		{
			AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
		}

		return result;
	}

	/// <summary>
	/// For example, with UseMobileUI on, LoginUI gives "LoginUI_Mobile", while ChatUI, which is not
	/// listed, stays "ChatUI".
	/// </summary>
	string GetPrefabName(ResourcesLoader.UIMenu menu)
	{
		if (PlayerPreferences.UseMobileUI && m_mobileMenus.Contains(menu))
		{
			return string.Format("{0}_Mobile", menu);
		}
		else
		{
			return menu.ToString();
		}
	}

    /// <summary>
    /// Passing false for a blocker that is not in the list changes nothing. The blocker object is
    /// created even on a first call with false.
    /// </summary>
    public void BlockScreen(bool value, IScreenBlocker by)
    {
        if(value)
        { 
	        m_screenBlockers.Add(by);
        }
		else
		{
			m_screenBlockers.Remove(by);
		}

        if (m_screenBocker == null)
        {
            createScreenBlocker();
        }

        //Save player from headache
        m_screenBocker.gameObject.SetActive(m_screenBlockers.Count > 0);
    }

    /// <summary>
    /// Stretches to fill the top canvas with zero size delta. Its own Canvas, with sortingOrder
    /// 30000, draws it above sibling content. The GraphicRaycaster and clear Image let it catch
    /// clicks while staying invisible, and it starts inactive.
    /// </summary>
    void createScreenBlocker()
    {
        if (m_screenBocker != null)
            return;

        m_screenBocker = new GameObject("ScreenBlocker").AddComponent<RectTransform>();
        m_screenBocker.SetParent(GameSingleton.Instance.CanvasUITop.transform, false);
        m_screenBocker.anchorMin = new Vector2(0, 0);
        m_screenBocker.anchorMax = new Vector2(1, 1);
        m_screenBocker.sizeDelta = new Vector2(0, 0);
        Canvas canvas = m_screenBocker.gameObject.AddComponent<Canvas>();
        canvas.overrideSorting = true;
        canvas.sortingOrder = 30000;
        m_screenBocker.gameObject.AddComponent<GraphicRaycaster>();
        m_screenBocker.gameObject.AddComponent<Image>().color = Color.clear;
        m_screenBocker.gameObject.SetActive(false);
    }
}
