/*
 * Persistent scene object that boots the client and then serves as its shared access point. Awake
 * sets up logging, settings and a boot language loaded from local resources. Initialize starts a
 * single coroutine that checks the client version against the selected server, then downloads,
 * caches and loads asset bundles in a fixed order. Along the way it fills the card, god, dungeon,
 * quest, customisation and factory data that the getters below return, and it sets the initialized
 * flag only at the very end. Boot texts are available from Awake on, main-language texts only
 * after loading, and both are formatted with one static formatter. Load errors show popups that
 * either retry or quit, and quitting also stops the initialization coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core;
using static Assets.Code.Core.ActionsDelaying;
using Assets.Code.Game.Datas.Boosters;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Datas.EvolutiveCard;
using Assets.Code.Game.Datas.God;
using Assets.Code.Game.Datas.Quests;
using Assets.Code.Game.Main;
using Pelnerix.Launcher;
using Pelnerix.Launcher.Messages;
using Pelnerix.OMG.Audio;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.EventSystems;
using Pelnerix.OMG.Network;
using Pelnerix.Spin.Connector.Network;
using static Pelnerix.Spin.ProxyProtocol;
using com.pelnerix.omg.data;
using UnityEngine.Events;
using AssetBundleManager = com.pelnerix.omg.bundle.AssetBundleManager;
using AssetBundleUtility = com.pelnerix.omg.bundle.AssetBundleUtility;
using Random = UnityEngine.Random;

/**
 * Description of the class : Singleton in charge of the datas that are global in the application
 */
public class GameSingleton : MonoBehaviour
{
    /// <summary>
    /// Default service id passed to the launcher by RequestApiToken when the caller gives no id of
    /// its own.
    /// </summary>
    public const int APP_ID = 17;

    public const float PIXEL_PER_UNIT = 100.0f;

    /// <summary>
    /// PlayerPrefs key that holds the manifest CRC, saved after the last load that ran with CRC
    /// checking forced. A different CRC at the next boot forces CRC checks again.
    /// </summary>
    public const string LastManifestBundleCrc = "LastManifestBundleCrc";
    /// <summary>
    /// 30 * 24 * 3600 = 2,592,000 seconds. It is written to Caching.expirationDelay before any
    /// bundle is cached during initialization.
    /// </summary>
    private const int CacheExpirationDelay = 30 * 24 * 3600; // 30 days

    /// <summary>
    /// Enable to activate correspondence check between server and client definitions for cards in synergy
    /// </summary>
    [SerializeField]protected bool m_clientValidation;

    /// <summary>
    /// Enable to add additional information like card id in tooltips
    /// </summary>
    public bool ClientValidation { get { return m_clientValidation; } }

    /// <summary>
    /// Reference the current event system to enable handling of ui events
    /// </summary>
    [SerializeField][Space]protected EventSystem m_eventSystem;
    /// <summary>
    /// Falls back to EventSystem.current while no instance has run Awake, so callers need not test
    /// the singleton before asking for the event system.
    /// </summary>
    public static EventSystem EventSystem { get { return m_instance == null ? EventSystem.current : m_instance.m_eventSystem; } }

    [SerializeField] protected StandaloneInputModule m_inputModule;
    public StandaloneInputModule InputModule { get { return m_inputModule; } }

    /// <summary>
    /// Define the camera that will be used for the ui and 2d display and assigned to canvases.
    /// </summary>
    [SerializeField] [Space]protected Camera m_cameraUI;
    public Camera CameraUI { get { return m_cameraUI; } }

    /// <summary>
    /// Define the camera that will be used for the board display.
    /// </summary>
    [SerializeField] protected Camera m_cameraBoard;
    public Camera CameraBoard { get { return m_cameraBoard; } }

    /// <summary>
    /// Define the canvas that will be used for ui on the world, without input.
    /// </summary>
    [SerializeField] [Space]protected Canvas m_canvasUIWorld;
    public Canvas CanvasUIWorld { get { return m_canvasUIWorld; } }

    /// <summary>
    /// Define the canvas that will be used for basic layer ui
    /// </summary>
    [SerializeField] protected Canvas m_canvasUI;
    public Canvas CanvasUI { get { return m_canvasUI; } }

    /// <summary>
    /// Define the canvas that will be used for middle layer ui
    /// </summary>
    [SerializeField] protected Canvas m_canvasUIMiddle;
    public Canvas CanvasUIMiddle { get { return m_canvasUIMiddle; } }

    /// <summary>
    /// Define the canvas that will be used for top layer ui
    /// </summary>
    [SerializeField] protected Canvas m_canvasUITop;
    public Canvas CanvasUITop { get { return m_canvasUITop; } }

    [SerializeField] [Space]protected Sequencer m_sequencer;
    public Sequencer Sequencer { get { return m_sequencer; } }

    [SerializeField] protected StandaloneNavigation m_standaloneNavigation;
    public StandaloneNavigation StandaloneNavigation { get { return m_standaloneNavigation; } }

    /// <summary>
    /// Raised after a language change once the new texts are in place. When no main language has
    /// been loaded yet, it is raised at once after the boot texts refresh.
    /// </summary>
    public Action OnLanguageChanged;

    /// <summary>
    /// Card drag, preview and targeting callbacks. They are plain public delegate fields, and this
    /// class never raises them itself.
    /// </summary>
    public Action<CardView> OnCardDragBegin;
    public Action<CardView> OnCardDrag;
    public Action<CardView, bool> OnCardDragError;
    public Action<CardView, Vector3, CardPlayingState> OnCardDragEnd;
    public Action<CardView> OnCardDragCancelled;
    public Action<CardView> OnCardPreviewBegin;
    public Action<CardView> OnCardPreviewEnd;
    public Action<CardView> OnCardPlayed;
    public Action<CardView> OnSecondaryTargetBegin;
    public Action<CardView, CardTargetLocation, CardTargetLocation, CardPlayingState> OnSecondaryTargetEnd;

    /// <summary>
    /// Static event raised by TriggerServerUrlsLoaded, and only when the current server has its URL
    /// set.
    /// </summary>
    public static event Action OnServerUrlsLoaded;
    
    /**
     * Singleton implementation
     */
    private static GameSingleton m_instance = null;
    /// <summary>
    /// Null until this component's Awake has run. The static helpers GetText, GetBootText,
    /// i18nLoad, GetUrl and CleanCacheAndQuit dereference it, so they require the instance to
    /// exist.
    /// </summary>
    public static GameSingleton Instance { get { return m_instance; } }
    public static bool HasInstance { get { return m_instance != null; } }
    
    /**
     * Property to know if the singleton is initialized or not 
     */
    protected bool m_initialized;
    /// <summary>
    /// True only once InitializationCoroutine has run to its last lines. A load that fails or is
    /// stopped by QuitApplication leaves it false.
    /// </summary>
    public static bool IsInitialized { get { return (m_instance != null && m_instance.m_initialized); } }
    
    /**
     * Store the initialization coroutine, we need it to stop initialization at any time if needed
     */
    protected Coroutine m_initializationCoroutine = null;
    /// <summary>
    /// Keeps InitializationCoroutine in its polling loop while the unfinished-load popup is open.
    /// Only the No choice (DontLoad) clears it; the reload choice quits instead.
    /// </summary>
    private bool m_waitPopup;

    /// <summary>
    /// Popup asking whether to reload bundles after an unfinished previous load. Both DontLoad and
    /// ReloadBundles close it.
    /// </summary>
    private PopupInfoUI m_popupInfo;

    /// <summary>
    /// Culture formatter taken from the boot language's entry in the supported list. GetText
    /// formats main-language strings with it too, so all texts follow the formatting of the last
    /// boot language set.
    /// </summary>
    private static IFormatProvider m_i18nFormatter;

    /// <summary>
    /// ChangeMainLanguage coroutine still running, kept so that a newer language change can stop it
    /// before starting its own.
    /// </summary>
    private static Coroutine m_mainLanguageChangeCoroutine;

    protected SupportedLanguageList m_supportedLanguageList;
    /// <summary>
    /// Boot texts are loaded from Resources in Awake, so they can be used before any bundle is
    /// downloaded.
    /// </summary>
    protected LanguageData m_bootLanguage;
    /// <summary>
    /// Main texts come from the language bundle during initialization. They stay null until then,
    /// which makes GetText return its placeholder.
    /// </summary>
    protected LanguageData m_mainLanguage;

    // Dictionnaries
    protected readonly TradingCardDictionary m_tradingCardDictionary = new TradingCardDictionary();
    /// <summary>
    /// These dictionaries are filled during InitializationCoroutine from the data bundles. The
    /// getters near the end of the class read from them.
    /// </summary>
    protected readonly EvolutiveCardDictionary m_evolutiveCardDictionary = new EvolutiveCardDictionary();
    protected readonly BoostersDictionary m_boostersDictionary = new BoostersDictionary();
    protected readonly ExtensionsDictionary m_extensionsDictionary = new ExtensionsDictionary();
    protected readonly GodDataDictionary m_godDataDictonary = new GodDataDictionary();
    protected readonly VersionDictionary m_versionDictionary = new VersionDictionary();
    protected readonly DungeonDataDictionary m_dungeonDataDictionary = new DungeonDataDictionary();
    protected readonly GodUIAssetDictionnary m_godUIAssetDictionnary = new GodUIAssetDictionnary();
    
    /// <summary>
    /// Awake method that is called the first time gameSingleton is instantiated
    /// </summary>
    public void Awake()
    {
        // Runs first in Awake, before logging is configured and before m_instance is assigned.
        OmgMain.Initialize();

        InitializeLogging();

        //other singleton
        m_instance = this;
        // m_instance is set just before this call, so the rest of Awake and any static helper can
        // reach the singleton. DontDestroyOnLoad keeps it alive across scene loads.
        DontDestroyOnLoad(this);
        
        // The UI camera clears to a solid color. The board camera starts inactive, and this class
        // never turns it back on.
        m_cameraUI.clearFlags = CameraClearFlags.SolidColor;
        m_cameraBoard.gameObject.SetActive(false);
        // disable screen dimming
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Social Init
        SocialManager.Init();

        // optimize settings for ios and android
        if (Application.isMobilePlatform)
        {
            // Purchasing and mobile setting tweaks run only on mobile platforms, before the saved
            // preferences are loaded.
            IAPManager.Instance.InitializePurchasing();
            PlayerPreferences.OptimizeForAndroid();
        }

        //load and force settings
        PlayerPreferences.Load();
        // Settings are loaded first and then forced, so forced values replace whatever was loaded.
        PlayerPreferences.ForceSupportedSettings();

        // Set to the placeholder link before LauncherConnection is read on the next lines. The
        // getter also falls back to the same placeholder whenever the field is null.
        m_launcherConnection = NoConnection.Instance;

        InitializeLanguageList();
        string lang = LauncherConnection.LauncherLanguage;
        // A launcher code of PT, compared without case, is replaced by BR before the lookup. For
        // example, 'pt' becomes 'BR'; every other code is passed on unchanged.
        if ("PT".Equals(lang, StringComparison.CurrentCultureIgnoreCase))
            lang = "BR";
        
        // The result is ignored here. SetBootLanguage falls back to the saved code when lang is
        // empty or unsupported, and asks the user if that fails too.
        SetBootLanguage(lang);
    }

    private void InitializeLogging()
    {
        // Disable stack traces for regular logs and warnings
        Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
        // Plain logs and warnings carry no stack trace, which keeps the log short. Errors and
        // exceptions keep their default stack trace setting.
        Application.SetStackTraceLogType(LogType.Warning, StackTraceLogType.None);

        var utcNow = DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss.fff");
        var version = BuildInfo.Version + BuildInfo.Profile;

        // Start banner with a UTC timestamp down to the millisecond and the build version followed
        // by its profile.
        Debug.LogFormat("=== START {0} ===\nversion: {1}", utcNow, version);
    }

    /// <summary>
    /// Start method that is called after awakes on all behaviours
    /// </summary>
    protected IEnumerator Start()
    {
        // Start is a coroutine, so the config file is fully read and stored in
        // OmgMain.Configuration before the log flags below read it.
        yield return ApplicationConf.ReadFromConfigFile(a =>
        {
            OmgMain.Configuration = a;
        });
        
        // Server message logging follows the config. A missing connection only produces a warning,
        // and the chat flag is set on its own whether or not the connection exists.
        if (OmgMain.Connection != null)
            OmgMain.Connection.LogMessage = OmgMain.Configuration.LogServerMessage;
        else
            Debug.LogWarning("[GameSingleton.Start] no Spin Connection");

        if (OmgMain.Chat != null)
            OmgMain.Chat.LogMessage = OmgMain.Configuration.LogServerMessage;
    }

    protected void Update ()
    {
        // Releasing any of the three mouse buttons counts as activity: KeepAlive is set on the
        // connection when one exists.
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2))
        {
            if (OmgMain.Connection != null)
                OmgMain.Connection.KeepAlive = true;
        }
    }

    /**
     * Application Quit Callback
     */
    protected void OnApplicationQuit()
    {
        // Preferences are always saved locally. The server copy is written only while the
        // connection exists and reports Connected.
        PlayerPreferences.Save();
        if (OmgMain.Connection != null && OmgMain.Connection.ConnectionState == ConnectionStatus.Connected)
        {
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
        }
    }

    /// <summary>
    /// Create a coroutine if required and return a running coroutine
    /// </summary>
    public Coroutine Initialize(UnityAction<float, string> progressCallback = null)
    {
        // Already initialized: the callback, if given, gets 1.0 at once and null is returned. A
        // caller that yields on the result then simply resumes on the next frame.
        if (m_initialized)
        {
            if(null != progressCallback)
                progressCallback(1.0f, string.Empty);
            return null;
        }
        //already in init
        if(m_initializationCoroutine == null)
            m_initializationCoroutine = StartCoroutine(InitializationCoroutine(progressCallback));

        // A second call made while loading returns the same running coroutine. Its
        // progressCallback is dropped, because only the first caller's callback receives progress.
        return m_initializationCoroutine;
    }

    private void DontLoad()
    {
        // No choice: clearing the flag ends the wait loop, so initialization goes on despite the
        // unfinished previous load.
        m_waitPopup = false;
        m_popupInfo.Close();
    }
    
    private void ReloadBundles()
    {
        // Yes or OK choice: preferences and cached bundles are wiped and the application quits.
        // Passing false skips the state machine termination step. m_waitPopup stays true, so the
        // boot coroutine keeps polling until the quit happens.
        m_popupInfo.Close();
        CleanCacheAndQuit(false);
    }

    /// <summary>
    /// Initialization Coroutine
    /// </summary>
    protected IEnumerator InitializationCoroutine(UnityAction<float, string> progressCallback)
    {
        //Is Loading Bundles
        if (PlayerPreferences.IsLoadingBundle)
        {
            // IsLoadingBundle is saved as true before loading and set back to false only at the
            // successful end. Finding it true here therefore means the previous run stopped in the
            // middle of loading.
            m_waitPopup = true;
            m_popupInfo = PopupInfoUI.DisplayWarning(
                string.Empty,
                GetText(i18nBootKey.LOADING_BUNDLE_FAILED),
                string.Empty,
                GetText(i18nBootKey.YES),
                GetText(i18nBootKey.NO)
            );
            m_popupInfo.setOnNoAction(DontLoad);
            m_popupInfo.setOnYesAction(ReloadBundles);
            m_popupInfo.setOnOkAction(ReloadBundles);
            // Polls every 0.1 s until DontLoad clears the flag. The reload path never clears it
            // and quits instead.
            while (m_waitPopup)
                yield return new WaitForSeconds(0.1f);
        }
        
        // VSync stays off for the whole load. RestoreVSync is reached only after a complete,
        // successful load.
        PlayerPreferences.OverrideVSync(0); //deactivate vsync
        
        PlayerPreferences.IsLoadingBundle = true;
        // Saved at once, so a crash or forced kill during loading leaves the flag set for the next
        // start.
        PlayerPreferences.Save();
        
        Debug.Log("Persistent Data Path = " + Application.persistentDataPath);
        Debug.Log("Temporary Cache Path = " + Application.temporaryCachePath);
        
        // First progress report, at 0, with the boot-language init text. The main language is not
        // loaded yet, so every loading text comes from the boot language.
        if(null != progressCallback)
            progressCallback(0,m_bootLanguage.GetText(i18nBootKey.LOADING_INIT.ToString()));

        // The client must match the server's published version before anything is downloaded. On a
        // mismatch an alert asks for an update and loading stops.
        if (!SameVersionAsCurrentOnlineVersion())
        {
            Debug.LogError($"[Initialization] Client is out of date and needs to be updated to '{CurrentServerInfo.CurrentOnlineVersion}'");
            HandleOutOfDateClientError();
            yield break;
        }

        // The bundle base URL comes from the selected server. A null result means no server was
        // selected.
        var sourceAssetBundleURL = GetUrl(KrosmagaUrls.BundlesUrl);
        if (sourceAssetBundleURL == null)
        {
            Debug.LogErrorFormat("[Initialization] Unable to get sourceAssetBundleURL from connection {0}.",
                CurrentServerInfo == null ? "unknown":CurrentServerInfo.Name);
            HandleInitializationError(i18nBootKey.MSG_BNDLMNGR_INIT_ERROR);
            yield break;
        }
        
        sourceAssetBundleURL = BuildInfoHelper.FormatURL(sourceAssetBundleURL);
        
        // Assets bundles init
        var assetBundleManagerInitOp = AssetBundleManager.Initialize(sourceAssetBundleURL);
        // Polled once per frame until the manager's init operation reports done.
        while (!assetBundleManagerInitOp.isDone)
            yield return null;

        if (assetBundleManagerInitOp.error != null)
        {
            Debug.LogError(assetBundleManagerInitOp.error);
            // The manager's error code is passed on, so the alert text can depend on the exact
            // failure.
            HandleInitializationError(i18nBootKey.MSG_BNDLMNGR_INIT_ERROR, (int)assetBundleManagerInitOp.errorCode);
            yield break;
        }
        
        // Even without an error, a manager that is not marked initialized stops loading with the
        // same message key.
        if (!AssetBundleManager.initialized)
        {
            Debug.LogError("[Initialization] Failed to initialize AssetBundleManager.");
            HandleInitializationError(i18nBootKey.MSG_BNDLMNGR_INIT_ERROR);
            yield break;
        }

        // Manifest checks apply only to real bundles. Simulation mode skips both the build check
        // and the CRC comparison.
        if (!AssetBundleManager.simulationMode)
        {
            var crcManifest = assetBundleManagerInitOp.crcManifest;
            // A manifest whose build differs from BuildInfo.Version means outdated bundles, and
            // loading stops with the update alert. A client whose own build number is 0 skips this
            // check entirely.
            if (crcManifest.build != BuildInfo.Version && BuildInfo.AppVersionUsed.Build != 0)
            {
                Debug.LogError("[Initialization] Client (bundles) is out of date and needs to be updated.");
                HandleOutOfDateClientError();
                yield break;
            }
            
            // The CRC is stored as an int in PlayerPrefs and cast back to uint here. The casts
            // keep all 32 bits, so uint 4294967295 is stored as -1 and read back unchanged. The
            // default is 0 when nothing was saved, so a first run forces CRC checks unless the
            // manifest CRC itself is 0.
            uint lastManfiestBundleCrc = (uint)PlayerPrefs.GetInt(LastManifestBundleCrc, 0);
            
            if (lastManfiestBundleCrc != crcManifest.crc)
            {
                Debug.Log("[Initialization] Bundle upgraded, force crc verification.");
                // ForceCrcCheck also makes the final loop load already cached bundles. It is
                // cleared, and the new CRC saved, only after a complete load, so an interrupted
                // load forces the checks again on the next run.
                AssetBundleManager.ForceCrcCheck = true;
            }
        }
        
        Caching.expirationDelay = CacheExpirationDelay;
        
        // Bundles load loop init
        var bundleNames = AssetBundleManager.GetBundleNames();
        // Total used for progress. For example, with 40 manifest names the first report is 0 / 41.
        var bundleCount = bundleNames.Length;
        var loadedBundleCount = 0.0f;

        // data/bin is handled first and loaded only when not simulating. The counter advances
        // whether or not it was loaded.
        string bundleName = "data/bin";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            if (!AssetBundleManager.simulationMode)
            {
                yield return LoadBundle(bundleName);
            }
        }
        loadedBundleCount++;

        // Cache other language bundles
        var supportedLanguages = m_supportedLanguageList.data;
        // Every supported language other than the boot one is downloaded into the cache without
        // being kept loaded. Each of them counts as one step.
        var supportedLanguageCount = supportedLanguages.Length;
        {
            var languageCode = m_bootLanguage.code;
            for (var i = 0; i < supportedLanguageCount; i++)
            {
                var code = supportedLanguages[i].code;
                if (code != languageCode)
                {
                    bundleName = AssetBundleUtility.GetLanguageBundleName(code);
                    var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
                    NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
                    yield return CacheBundle(bundleName);
                    loadedBundleCount++;
                }
            }

            // The language variant is set to the boot language before its bundle is loaded, so
            // after initialization the main language matches the boot language.
            AssetBundleManager.SetLanguageVariant(languageCode);
            bundleName = AssetBundleUtility.GetLanguageBundleName(languageCode);
        }
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            // The boot language's bundle is loaded with its dependencies, then its Data.asset
            // becomes the main language.
            yield return LoadBundle(bundleName);
        }

        // Main language
        var languageAssetLoadOp = AssetBundleManager.LoadAsset<LanguageData>(bundleName, "Data.asset");
        while (!languageAssetLoadOp.isDone)
            yield return null;
        if (languageAssetLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading main language asset: {0}", languageAssetLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_LANG_ERROR);
            yield break;
        }

        // The asset can come back null without an error. That case is treated as the same language
        // failure.
        m_mainLanguage = languageAssetLoadOp.GetAsset<LanguageData>();
        if (null == m_mainLanguage)
        {
            Debug.LogError("[Initialization] Could not find LanguageData.");
            HandleInitializationError(i18nBootKey.MSG_LANG_ERROR);
            yield break;
        }

        // The new main language is initialized before it is stored in use and before the counter
        // moves on.
        m_mainLanguage.Initialize();
        loadedBundleCount++;

        // Initialisation des cartes
        bundleName = "data/cards";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            // Cards bundle reports use the card loading text, since GetBootLanguageLoadingFileKey
            // matches only names starting with cards/, and data/cards does not.
            yield return LoadBundle(bundleName, false); // need only the manifest to get the bundle that contains the card assets
            // Trading cards load asynchronously and report failure through the
            // initializationFailed flag, not through a return value.
            yield return m_tradingCardDictionary.InitializeCardAsync(bundleName);
        }
        if (m_tradingCardDictionary.initializationFailed)
        {
            Debug.LogErrorFormat("[Initialization] Failed to initialize trading cards from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }
        
        // Evolutive cards, boosters and extensions are read synchronously from the same cards
        // bundle. The first one that fails stops initialization with a data error.
        if (!m_evolutiveCardDictionary.Initialize(bundleName))
        {
            Debug.LogErrorFormat("Failed to initialize evolutive card data from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        if (!m_boostersDictionary.Initialize(bundleName))
        {
            Debug.LogErrorFormat("Failed to initialize boosters from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        if (!m_extensionsDictionary.Initialize(bundleName))
        {
            Debug.LogErrorFormat("Failed to initialize extensions from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        // Unloaded with both flags false once all four dictionaries have taken their data from it.
        AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
        loadedBundleCount++;

        // Initialize customisations
        bundleName = "data/customisations";

        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName);
        }
        
        var customisationDictionaryLoadOp = AssetBundleManager.LoadAsset<CustomisationDictionary>(bundleName, "CustomisationDictionary.asset");
        while (!customisationDictionaryLoadOp.isDone)
            yield  return null;
        if (customisationDictionaryLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading Customisation Dictionary: {0}", customisationDictionaryLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var customisationDictionary = customisationDictionaryLoadOp.GetAsset<CustomisationDictionary>();
        // A false result from LoadData is reported as a data error. That is distinct from the file
        // error raised when the asset itself cannot be loaded.
        if (!customisationDictionary.LoadData())
        {
            Debug.LogError("[Initialization] Error while loading Customisation Dictionary.");
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }
        // Published to OmgMain only after LoadData succeeded.
        OmgMain.CustomisationDictionary = customisationDictionary;
        
        AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
        loadedBundleCount++;

        // Initialization of gods
        bundleName = "data/gods";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            // Loaded without dependencies, then unloaded as soon as the god dictionary has read
            // it.
            yield return LoadBundle(bundleName, false);
        }
        
        if (!m_godDataDictonary.Initialize(bundleName))
        {
            Debug.LogErrorFormat("[Initialization] Failed to initialize god from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
        loadedBundleCount++;

        // Initialization of dungeons
        bundleName = "data/dungeons";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            // Same pattern for dungeons: loaded without dependencies, read into the dictionary,
            // then unloaded.
            yield return LoadBundle(bundleName, false);
        }
        
        if (!m_dungeonDataDictionary.Initialize(bundleName))
        {
            Debug.LogError($"[Initialization] Failed to initialize dungeon from bundle named '{bundleName}'.");
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
        loadedBundleCount++;
        
        // Quest initialization
        bundleName = "data/quests";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName, false);
        }
        // Built locally and handed to both the quest manager and the offerings manager below. It
        // is not kept in a field of this class.
        var questDictionary = new QuestDictionnary();
        if (!questDictionary.InitializeQuest(bundleName))
        {
            Debug.LogErrorFormat("[Initialization] Failed to initialize quests from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        // Loaded synchronously. Only a null result counts as failure; an empty array passes.
        var offerings = AssetBundleManager.LoadAllAssetsImmediate<OfferingAsset>(bundleName);
        if (offerings == null)
        {
            Debug.LogErrorFormat("Failed to initialize offerings from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var offeringsSheet = AssetBundleManager.LoadAllAssetsImmediate<OfferingsSheetAsset>(bundleName);
        if (offeringsSheet == null)
        {
            Debug.LogErrorFormat("Failed to initialize offering sheets from bundle named '{0}'.", bundleName);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        // The quest manager is initialized before the offerings manager, which also receives the
        // evolutive cards and the same quest dictionary.
        OmgMain.QuestManager.Initialize(questDictionary);
        if (!OmgMain.OfferingsManager.Initialize(offerings, offeringsSheet, m_evolutiveCardDictionary, questDictionary))
        {
            Debug.LogError("[Initialization] Failed to initialize offerings manager.");
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }

        AssetBundleManager.UnloadAssetBundle(bundleName, false, false);
        loadedBundleCount++;
        
        // Initialization of prefab factory
        bundleName = "factories/prefab_factories";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName);
        }
        var deckConfigLoadOp = AssetBundleManager.LoadAsset<DeckConfiguration>(
            bundleName, "Deck Config.asset");
        while (!deckConfigLoadOp.isDone)
            yield return null;
        if (deckConfigLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading Deck Configuration: {0}.", deckConfigLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var deckConfig = deckConfigLoadOp.GetAsset<DeckConfiguration>();
        // LoadData returns nothing here. Success is judged by Data being non-null afterwards.
        deckConfig.LoadData();
        if (deckConfig.Data == null)
        {
            Debug.LogError("[Initialization] Error while loading Deck Configuration.");
            HandleInitializationError(i18nBootKey.MSG_DATA_ERROR);
            yield break;
        }
        // DeckConfiguration must be stored before the version dictionary is built from it further
        // down.
        OmgMain.DeckConfiguration = deckConfig;

        var tooltipFactoryLoadOp = AssetBundleManager.LoadAsset<TooltipFactory>(
            bundleName, "TooltipFactory.asset");
        while (!tooltipFactoryLoadOp.isDone)
            yield return null;
        if (tooltipFactoryLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading TooltipFactory: {0}.", tooltipFactoryLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var tooltipFactory = tooltipFactoryLoadOp.GetAsset<TooltipFactory>();
        if (tooltipFactory == null)
        {
            Debug.LogError("[Initialization] Could not find TooltipFactory");
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        // Each factory is published to OmgMain right after its null check, so a later failure can
        // leave earlier factories set.
        OmgMain.TooltipFactory = tooltipFactory;

        var prefabFactoryLoadOp = AssetBundleManager.LoadAsset<PrefabFactory>(bundleName, "PrefabFactory.asset");
        while (!prefabFactoryLoadOp.isDone)
            yield return null;
        if (prefabFactoryLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading PrefabFactory: {0}.", prefabFactoryLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var prefabFactory = prefabFactoryLoadOp.GetAsset<PrefabFactory>();
        if (prefabFactory == null)
        {
            Debug.LogError("[Initialization] Could not find PrefabFactory");
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        OmgMain.PrefabFactory = prefabFactory;

        // Counted once for all three assets of the factories bundle. That bundle is never unloaded
        // in this method, unlike the data bundles.
        loadedBundleCount++;
        
        // Offerings
        bundleName = "ui/offerings";

        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName);
        }

        var offeringFactoriesOp = AssetBundleManager.LoadAsset<OfferingsFactory>(bundleName, "OfferingsFactory.asset");
        while (!offeringFactoriesOp.isDone)
            yield return null;
        if (offeringFactoriesOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading offerings factory: {0}.", offeringFactoriesOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var offeringFactory = offeringFactoriesOp.GetAsset<OfferingsFactory>();
        if (offeringFactory == null)
        {
            Debug.LogError("[Initialization] Could not find OfferingsFactory.");
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        OmgMain.OfferingsFactory = offeringFactory;

        // The offerings bundle stays loaded. The version data built next reads trading cards,
        // evolutive cards and the deck configuration, so all three must already be loaded.
        loadedBundleCount++;
        
        // Versions
        m_versionDictionary.Init(m_tradingCardDictionary, m_evolutiveCardDictionary, OmgMain.DeckConfiguration);

        // Boosters
        bundleName = "boosters";

        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName);
        }

        var boostersFactoryOp = AssetBundleManager.LoadAsset<BoostersFactory>(bundleName, "BoostersFactory.asset");
        while (!boostersFactoryOp.isDone)
            yield return null;
        if (boostersFactoryOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading boosters factory: {0}.", boostersFactoryOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        var boostersFactory = boostersFactoryOp.GetAsset<BoostersFactory>();
        if (boostersFactory == null)
        {
            Debug.LogError("[Initialization] Could not find BoostersFactory.");
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        // The boosters bundle also stays loaded after its factory is read.
        OmgMain.BoostersFactory = boostersFactory;

        loadedBundleCount++;

        // Gods Assets

        // Common assets
        bundleName = "ui/gods";
        {
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            yield return LoadBundle(bundleName, false);   // il faut juste le manifest
        }
        
        // Common god UI assets load first, then every GodDataUI in the bundle, then the god
        // dialogs. Each load is polled until done.
        var godUICommonAssetsOp = AssetBundleManager.LoadAsset<GodUICommonAssets>(bundleName, "CommonGodAssets.asset");
        while (!godUICommonAssetsOp.isDone)
            yield return null;
        if (godUICommonAssetsOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading common gods UI assets: {0}.",godUICommonAssetsOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        var godUICommonAssets = godUICommonAssetsOp.GetAsset<GodUICommonAssets>();
        if (godUICommonAssets == null)
        {
            Debug.LogError("[Initialization] Could not find GodUICommonAssets.");
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        
        m_godUIAssetDictionnary.SetCommonAssets(godUICommonAssets);

        // Data asssets 
        var godUIDataAssetsLoadOp = AssetBundleManager.LoadAllAssets<GodDataUI>(bundleName);
        while (!godUIDataAssetsLoadOp.isDone)
            yield return null;
        if (godUIDataAssetsLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading gods UI data assets: {0}.",godUIDataAssetsLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }

        // Each GodDataUI found in ui/gods is added here. The per-god bundles in the final loop add
        // more entries through Add with an explicit God key.
        var godDataUIAssets = godUIDataAssetsLoadOp.GetAllAssets<GodDataUI>();
        var godDataUIAssetCount = godDataUIAssets.Length;
        {
            for (var i = 0; i < godDataUIAssetCount; i++)
            {
                m_godUIAssetDictionnary.AddGodAssets(godDataUIAssets[i]);
            }
        }


        // gods dialogs
        var godDialogsDictionaryLoadOp = AssetBundleManager.LoadAsset<GodDialogsDictionary>(bundleName, "GodDialogDictionary.asset");
        while (!godDialogsDictionaryLoadOp.isDone)
            yield return null;
        if (godDialogsDictionaryLoadOp.error != null)
        {
            Debug.LogErrorFormat("[Initialization] Error while loading God Dialog Dictionary: {0}", godDialogsDictionaryLoadOp.error);
            HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
            yield break;
        }
        OmgMain.GodDialogsDictionary = godDialogsDictionaryLoadOp.GetAsset<GodDialogsDictionary>();

        // The ui/gods bundle stays loaded, since it is never unloaded here.
        loadedBundleCount++;
        
        // caching and loading of the rest of the bundles
        for (var i = 0; i < bundleCount; i++)
        {
            // Walks the manifest names in order. Bundles already handled above and every language
            // bundle are skipped; each remaining one is counted before its load.
            bundleName = bundleNames[i];

            if (bundleName == "data/bin" ||
                bundleName == "data/cards" ||
                bundleName == "data/gods" || bundleName == "data/dungeons" ||
                bundleName == "data/quests" ||
                bundleName == "factories/prefab_factories" ||
                bundleName == "ui/offerings" ||
                bundleName == "boosters" ||
                bundleName == "ui/gods")
            {
                continue;
            }

            // Language bundles were already cached or loaded earlier in this coroutine.
            if (bundleName.StartsWith("localized/language."))
            {
                continue;
            }
            
            var bundleIsInCache = AssetBundleManager.AssetBundleIsInCache(bundleName);
            NotifyInitializationProgress(bundleName, bundleIsInCache, loadedBundleCount, bundleCount, progressCallback);
            // Counted before the load starts, so each report shows how many bundles were finished
            // before this one.
            loadedBundleCount++;

            //load dépendances spécifiques
            if (bundleName.StartsWith("ui/gods/"))
            {
                //load god ui data asset
                var godName = bundleName.Substring("ui/gods/".Length);
                // The suffix after ui/gods/ is parsed without case as a God name, so ui/gods/foo
                // maps to a member spelled Foo in any case. Enum.Parse throws on an unknown name,
                // and this loop does not catch it.
                var god = (God) Enum.Parse(typeof(God), godName, true);
                yield return LoadBundle(bundleName, false); //load uniquement le manifest
                // The asset name is built from the same suffix as it appears in the bundle name,
                // for example godData_foo.asset.
                var assetName = "godData_" + godName + ".asset";
                var dataGodUILoadOp = AssetBundleManager.LoadAsset<GodDataUI>(bundleName,assetName);
                while (!dataGodUILoadOp.isDone)
                    yield return null;
                if (dataGodUILoadOp.error != null)
                {
                    Debug.LogErrorFormat("[Initialization] Error while loading gods UI data assets: {0}.",dataGodUILoadOp.error);
                    HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
                    yield break;
                }

                var godDataUI = dataGodUILoadOp.GetAsset<GodDataUI>();
                if (godDataUI == null)
                {
                    Debug.LogErrorFormat("[Initialization] Could not find GodDataUI named '{0}'.", assetName);
                    HandleInitializationError(i18nBootKey.MSG_FILE_ERROR);
                    yield break;
                }
                m_godUIAssetDictionnary.Add(god,godDataUI);
                
                // Unloaded with both flags false once its GodDataUI has been stored in the
                // dictionary.
                AssetBundleManager.UnloadAssetBundle(bundleName, false, false);

            }
            else if (bundleName.StartsWith("cards") || bundleName.StartsWith("gods"))
            {
                // Bundles whose names start with cards or gods are loaded with dependencies and
                // left loaded. The prefix has no slash, so any name starting with those letters
                // qualifies.
                yield return LoadBundle(bundleName);
            }
            else
            {
                //cache
                if (!bundleIsInCache || AssetBundleManager.ForceCrcCheck)
                {
                    // Other bundles are only fetched into the cache: they are loaded when missing
                    // from the cache or when CRC checking is forced, then unloaded with true.
                    // Bundles already in the cache are just marked as used and never loaded.
                    yield return LoadBundle(bundleName, false); 
                    AssetBundleManager.UnloadAssetBundle(bundleName, true, false);
                }
                else
                {
                    AssetBundleManager.MarkAsUsed(bundleName);
                }
            }
        }

        // Final report of exactly 1. The per-bundle reports stay below 1 because they divide by
        // the count plus one.
        if (null != progressCallback)
        {
            var loadingText = m_bootLanguage.GetText(i18nBootKey.LOADING_END.ToString());
            progressCallback(1, loadingText);
        }
        
        var audioManager = OmgMain.AudioManager;
        {
            var languageCode = m_mainLanguage.code;
            // Audio is initialized with the main language code, which at this point equals the
            // boot language.
            yield return audioManager.Initialize(languageCode);
        }

        // Load all sound banks.
        if (audioManager.initialized)
        {
            // Banks of category All load before those of category Menu, each awaited in turn. When
            // audio failed to initialize, no banks load and initialization still goes on.
            var bankLoadOp = OmgMain.AudioManager.LoadBanks(AudioConfiguration.Category.All);
            while (!bankLoadOp.isDone)
                yield return null;
            
            bankLoadOp = OmgMain.AudioManager.LoadBanks(AudioConfiguration.Category.Menu);
            while (!bankLoadOp.isDone)
                yield return null;
        }

        // UI creation is awaited before the CRC is saved and the loading flags are cleared.
        yield return UICreator.Instance.Initialize();

        // The manifest CRC is saved only after a load that ran with CRC checking forced. A later
        // run that finds the same CRC then skips the forced checks.
        if (!AssetBundleManager.simulationMode && AssetBundleManager.ForceCrcCheck)
        {
            var crcManifest = assetBundleManagerInitOp.crcManifest;
            PlayerPrefs.SetInt(LastManifestBundleCrc, (int)crcManifest.crc);
            AssetBundleManager.ForceCrcCheck = false;
        }
        
        // Loading has finished: vsync is restored and the unfinished-load flag is cleared and
        // saved, so the next start shows no reload popup.
        PlayerPreferences.RestoreVSync();
        PlayerPreferences.IsLoadingBundle = false;
        PlayerPreferences.Save();
        
        // The coroutine field is cleared before the flag is set, so a later Initialize call takes
        // the already-initialized branch.
        m_initializationCoroutine = null;
        m_initialized = true;

        //destroy the debug text
        Destroy(CanvasUITop.GetComponentInChildren<Version>().gameObject);
        
        // Runs last, after m_initialized is set, so any code it reaches already sees IsInitialized
        // as true.
        WhenDataLoaded.StopDelaying();
    }

    private bool SameVersionAsCurrentOnlineVersion()
    {
        // With no server selected, the versions count as mismatched, so initialization stops with
        // the update alert.
        if (CurrentServerInfo == null)
        {
            Debug.LogError("[Initialization] No server selected. Please set CurrentServerInfo.");
            return false;
        }

        // An empty online version skips the check and lets loading go on.
        if (string.IsNullOrEmpty(CurrentServerInfo.CurrentOnlineVersion))
        {
            Debug.LogWarning("[Initialization] No CurrentOnlineVersion");
            return true;
        }

        try
        {
            var currentOnlineVersion = BuildInfoHelper.parseVersion(CurrentServerInfo.CurrentOnlineVersion);
            var currentBuildInfo = BuildInfo.AppVersionUsed;
            return currentBuildInfo.Major == currentOnlineVersion.Major &&
                   currentBuildInfo.Minor == currentOnlineVersion.Minor &&
                   currentBuildInfo.Patch == currentOnlineVersion.Patch &&
                   currentBuildInfo.Build == currentOnlineVersion.Build;
        }
        catch
        {
            // Any failure to parse the online version also counts as a mismatch, after logging the
            // source URL and both versions.
            Debug.LogErrorFormat("[Initialization] Bad file format for file '{0}', expected version: '{1}', current version: '{2}'",
                CurrentServerInfo.Urls.CurrentVersionUrl, CurrentServerInfo.CurrentOnlineVersion, BuildInfo.Version);

            return false;
        }
    }

    protected IEnumerator LoadBundle(string bundleName, bool loadDependencies = true)
    {
        // Retry loop. Each pass restarts the load, and a success leaves through yield break, which
        // skips the QuitApplication at the end.
        var loop = false;
        do
        {
            var bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, loadDependencies);
            while (!bundleLoadOp.isDone)
                yield return null;

            if (bundleLoadOp.error != null)
            {
                loop = false;
                var popupClosed = false;
                var errorCode = bundleLoadOp.errorCode;
                var title = m_bootLanguage.GetText(i18nBootKey.TTL_ERROR.ToString());
                var message = AssetBundleLoadErrorCode.GetErrorMessage((int)errorCode, i18nBootKey.MSG_BNDL_ERROR);
                Debug.LogErrorFormat("[Initialization] Error {0} while loading bundle {1}: {2}", errorCode, bundleName, bundleLoadOp.error);
                // Recoverable codes get a Retry/Cancel popup: Retry closes it and sets loop so the
                // do-while runs again, while Cancel quits. Other codes get an alert whose OK
                // quits.
                if (AssetBundleLoadErrorCode.IsRecoverable((int)bundleLoadOp.errorCode))
                {
                    var retry = m_bootLanguage.GetText(i18nBootKey.RETRY.ToString());
                    var cancel = m_bootLanguage.GetText(i18nBootKey.CANCEL.ToString());
                    var popup = PopupInfoUI.DisplayError(title, message, retry, cancel);
                    popup.OnCloseComplete += () => popupClosed = true;
                    popup.setOnYesAction(delegate
                    {
                        popup.Close();
                        loop = true;
                    });
                    popup.setOnNoAction(delegate
                    {
                        QuitApplication();
                    });
                }
                else
                {
                    var ok = m_bootLanguage.GetText(i18nBootKey.OK.ToString());
                    var popup = PopupInfoUI.DisplayAlert(title, message, ok);
                    popup.setOnOkAction(QuitApplication);
                }

                // wait until actually closed if a popup was actually displayed
                do yield return null; while (!popupClosed);
                // continue jumps to the while (loop) test. After Retry, loop is true and the load
                // runs again; otherwise execution falls through to QuitApplication.
                continue;
            }

            yield break;
        } while (loop);
        
        QuitApplication();
    }

    protected IEnumerator CacheBundle(string bundleName)
    {
        // Same retry scheme as LoadBundle, but with CacheAssetBundle. Here Cancel and OK only
        // close the popup and leave loop false, so a failed cache still ends in QuitApplication.
        var loop = false;
        do
        {
            var bundleCacheOp = AssetBundleManager.CacheAssetBundle(bundleName);
            while (!bundleCacheOp.isDone)
                yield return null;

            if (bundleCacheOp.error != null)
            {
                Debug.LogErrorFormat("[Initialization] Error while caching bundle {0} : {1}", bundleName, bundleCacheOp.error);
                loop = false;
                var popupClosed = false;
                var errorCode = bundleCacheOp.errorCode;
                var title = m_bootLanguage.GetText(i18nBootKey.TTL_ERROR.ToString());
                var message = AssetBundleLoadErrorCode.GetErrorMessage((int)errorCode, i18nBootKey.MSG_BNDL_ERROR);
                Debug.LogErrorFormat("[Initialization] Error {0} while loading bundle {1}: {2}", errorCode, bundleName, bundleCacheOp.error);
                if (AssetBundleLoadErrorCode.IsRecoverable((int)bundleCacheOp.errorCode))
                {
                    var retry = m_bootLanguage.GetText(i18nBootKey.RETRY.ToString());
                    var cancel = m_bootLanguage.GetText(i18nBootKey.CANCEL.ToString());
                    var popup = PopupInfoUI.DisplayError(title, message, retry, cancel);
                    popup.OnCloseComplete += () => popupClosed = true;
                    popup.setOnYesAction(delegate
                    {
                        popup.Close();
                        loop = true;
                    });
                    popup.setOnNoAction(delegate
                    {
                        popup.Close();
                        loop = false;
                    });
                }
                else
                {
                    var ok = m_bootLanguage.GetText(i18nBootKey.OK.ToString());
                    var popup = PopupInfoUI.DisplayAlert(title, message, ok);
                    // popupClosed is set both when closing completes and directly in the OK
                    // handler, so the wait below ends through either path.
                    popup.OnCloseComplete += () => popupClosed = true;
                    popup.setOnOkAction(delegate
                    {
                        popup.Close();
                        popupClosed = true;
                    });
                }

                // wait until actually closed if a popup was actually displayed
                do yield return null; while (!popupClosed);
                continue;
            }

            yield break;
        } while (loop);

        QuitApplication();
    }

    protected void HandleInitializationError(i18nBootKey messageKey, int errorCode = 0)
    {
        // Closes the server connection, then shows an alert whose OK quits. Callers still end
        // their own coroutine with yield break after calling this.
        OmgMain.Connection.Close();
        var title = m_bootLanguage.GetText(i18nBootKey.TTL_ERROR.ToString());
        // The error code and the fallback message key together choose the message text. Callers
        // without a specific code pass the default.
        var message = AssetBundleLoadErrorCode.GetErrorMessage(errorCode, messageKey);
        var ok = m_bootLanguage.GetText(i18nBootKey.OK.ToString());
        var popup = PopupInfoUI.DisplayAlert(title, message, ok);
        popup.setOnOkAction(QuitApplication);
    }

    public void HandleOutOfDateClientError()
    {
        // Public so that LoadUrls can also raise it on a 404. OK opens the update page URL and
        // then quits.
        OmgMain.Connection.Close();

        string title = m_bootLanguage.GetText(i18nBootKey.TTL_ERROR.ToString());
        string message = m_bootLanguage.GetText(i18nBootKey.MSG_CLIENT_VERSION_MOBILE_ERROR.ToString());
        string ok = m_bootLanguage.GetText(i18nBootKey.OK.ToString());

        var popup = PopupInfoUI.DisplayAlert(title, message, ok);
        popup.setOnOkAction(delegate
        {
            Application.OpenURL("market://details?id=com.pelnerix.krosmaga");
            QuitApplication();
        });
    }

    protected void NotifyInitializationProgress(string bundleName, bool bundleIsInCache, float loadedBundleCount, int totalBundleCount, UnityAction<float, string> callback)
    {
        // KeepAlive is set on every report, even without a callback, so long downloads keep the
        // connection marked as active.
        if (OmgMain.Connection != null)
            OmgMain.Connection.KeepAlive = true;

        if (null == callback)
            return;

        var key = GetBootLanguageLoadingFileKey(bundleName, bundleIsInCache);
        // The localized loading text receives the bundle name as its {0} argument.
        var loadingText = string.Format(m_bootLanguage.GetText(key), bundleName);
        // For example, 3 bundles done out of 20 gives 3 / 21 ≈ 0.143. The +1 keeps these reports
        // below the final 1.
        var loadingProgress = loadedBundleCount / (totalBundleCount + 1);
        callback(loadingProgress, loadingText);
    }

    public SupportedLanguageList SupportedLanguageList
    {
        get { return m_supportedLanguageList; }
    }

    public LanguageData BootLanguage
    {
        get { return m_bootLanguage; }
    }

    public LanguageData Language
    {
        get { return m_mainLanguage; }
    }
    
    public void InitializeLanguageList()
    {
        // Loaded from Resources so the list is available in Awake, before any bundle exists.
        m_supportedLanguageList = ResourcesLoader.LoadResources<SupportedLanguageList>("i18n/SupportedLanguageList");
    }

    /**
     * Load the SupportedLanguageList and DefaultLanguage and store them only in gameSingleton
     */
    public bool SetBootLanguage(string language)
    {
        // Attempts run in order: first the requested code, then the saved last code. If both fail,
        // the user is notified and the saved code is tried once more. The method returns false
        // when the notification returns false or the last try fails.
        if(LoadBootLanguage(language))
           return true;
        
        //load default language
        if(LoadBootLanguage(PlayerPreferences.LastLangCode))
            return true;

        //display popup
        if (!PlayerPreferences.NotifyBadLanguageCode())
            return false;
        
        if(LoadBootLanguage(PlayerPreferences.LastLangCode))
            return true;

        Debug.LogError("[GameSingleton] Could not set '" + language + "' as boot language.");
        return false;
    }

    /**
     * Tries to load a language that's in SupportedLanguage
     * and store it as the currentBootLanguage if valid 
     */
    private bool LoadBootLanguage(string language)
    {
        // Empty or unsupported codes fail before any Resources lookup. Boot texts are read from
        // i18n/<code>/Boot.
        if (string.IsNullOrEmpty(language))
            return false;

        //language isn't supported, use default
        if (!m_supportedLanguageList.IsSupported(language))
            return false;

        var bootLanguage = ResourcesLoader.LoadResources<LanguageData>("i18n/" + language + "/Boot");
        if (null != bootLanguage)
        {
            // The formatter and the boot language change only when the resource was found, so a
            // failed attempt keeps the previous ones.
            m_i18nFormatter = m_supportedLanguageList.GetFormatter(language);
            m_bootLanguage = bootLanguage;
            m_bootLanguage.Initialize();
            return true;
        }

        return false;
    }

    protected string GetBootLanguageLoadingFileKey(string bundleName, bool inCache)
    {
        i18nBootKey key;
        // Prefixes are tested in this order and the first match wins; the cache state picks
        // LOADING for cached bundles and DOWNLOADING otherwise. For example, ui/gods/foo gets the
        // UI key. boosters has no slash, so longer names starting with boosters match it too.
        if (bundleName.StartsWith("audio/"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_AUDIO : i18nBootKey.DOWNLOADING_FILE_AUDIO;
        }
        else if (bundleName.StartsWith("cards/") || bundleName.StartsWith("boosters"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_CARD : i18nBootKey.DOWNLOADING_FILE_CARD;
        }
        else if (bundleName.StartsWith("gods/"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_GOD : i18nBootKey.DOWNLOADING_FILE_GOD;
        }
        else if (bundleName.StartsWith("spells/") || bundleName.StartsWith("aoes/"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_SPELL : i18nBootKey.DOWNLOADING_FILE_SPELL;
        }
        else if (bundleName.StartsWith("summons/"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_SUMMON : i18nBootKey.DOWNLOADING_FILE_SUMMON;
        }
        else if (bundleName.StartsWith("ui/"))
        {
            key = inCache ? i18nBootKey.LOADING_FILE_UI : i18nBootKey.DOWNLOADING_FILE_UI;
        }
        else if (bundleName.StartsWith("localized/language."))
        {
            key = inCache ? i18nBootKey.LOADING_LANGUAGE : i18nBootKey.DOWNLOADING_LANGUAGE;
        }
        else
        {
            key = inCache ? i18nBootKey.LOADING_FILE : i18nBootKey.DOWNLOADING_FILE;
        }
        return key.ToString();
    }
    
    /**
     * Retrieve the string linked to the key provided in the current boot language
     */
    public static string GetText(i18nBootKey key, params object[] formatParams)
    {
        // Looks up the boot text by the enum's name, with the same placeholder and format handling
        // as GetBootText.
        return GetBootText(key.ToString(), formatParams);
    }

	/**
     * Retrieve the string linked to the key provided in the current language
     */
	public static string GetText(i18nTextKey key, params object[] formatParams)
	{
        // Looks up the main text by the enum's name. It returns the placeholder until
        // initialization has set the main language.
        return GetText(key.ToString(), formatParams);
	}
	
    /**
     * Retrieve the string linked to the key provided in the boot language
     */
    public static string GetBootText(string key, params object[] formatParams)
	{
        // Returns placeholder text instead of failing while no boot language is set. m_instance
        // itself must already exist.
        if (null == m_instance.m_bootLanguage)
        {
            return "No boot language selected";
        }

		try
		{
			var text = m_instance.m_bootLanguage.GetText(key);
			// Only FormatException is caught, such as a text containing {1} formatted with a
			// single argument. Other exceptions from the lookup propagate to the caller.
			return string.Format(m_i18nFormatter, text, formatParams);
		}
		catch (FormatException)
		{
			Debug.LogErrorFormat("[FormatException] on key: {0}", key);
            return "Format Exception";
		}
	}
	
	/**
     * Retrieve the string linked to the key provided in the current language
     */
	public static string GetText(string key, params object[] formatParams)
	{
		// Same flow as GetBootText but reads the main language, which is null until initialization
		// loads it.
		if (m_instance.m_mainLanguage == null)
		{
            return "No language selected";
		}
	
		try
		{
			var text = m_instance.m_mainLanguage.GetText(key);
			return string.Format(m_i18nFormatter, text, formatParams);
		}
		catch (FormatException formatException)
		{
			Debug.LogErrorFormat("[FormatException] on key: {0}", key);
            // Unlike GetBootText, this also logs the exception itself.
            Debug.LogException(formatException);
            return "Format Exception";
		}
	}

    /// <summary>
    /// Load an image from Assetbundle depending on selected language
    /// </summary>
    /// <param name="key"></param>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
	public static T i18nLoad<T>(i18nImageKey key) where T : UnityEngine.Object
	{
	    // Returns null while the main language is not loaded. Otherwise it loads synchronously
	    // from the current language bundle, using the enum name as the asset name.
	    var currentLanguage = m_instance.Language;
		if(currentLanguage == null)
			return null;
		
		var code = currentLanguage.code;		
		var directory = AssetBundleUtility.GetLanguageBundleName(code);
		var asset = AssetBundleManager.LoadAssetImmediate<T>(directory, key.ToString());
		return asset;
	}

	/**
     * Change the current main language by the one with the specified code
     */
	public void ChangeLanguage(string code)
	{
	    var lastCode = m_bootLanguage.code;
	    // Compared without case against the boot language, which the main language follows, so a
	    // request for 'fr' while 'FR' is active returns at once.
	    if (lastCode.Equals(code, StringComparison.OrdinalIgnoreCase))
	        return;
		// SetBootLanguage may fall back to the saved code; only a false result stops here. The
		// requested code is then saved as the last language.
		if(!SetBootLanguage(code))
			return;
		PlayerPreferences.LastLangCode = code;
		PlayerPreferences.Save();
		
		// Boot-text components refresh right away. Main-text components refresh later, once
		// ChangeMainLanguage has loaded the new bundle.
		var bootLanguageChangeds = FindObjectsOfType<BootTextTranslator>();
		var bootLanguageChangedCount = bootLanguageChangeds.Length;
        for (var i = 0; i < bootLanguageChangedCount; i++)
        {
            bootLanguageChangeds[i].Refresh();
        }
		
		if(null != m_mainLanguage)
		{
		    // A change still loading is stopped first, so only the newest request finishes.
		    if (null != m_mainLanguageChangeCoroutine)
                StopCoroutine(m_mainLanguageChangeCoroutine);
			m_mainLanguageChangeCoroutine = StartCoroutine(ChangeMainLanguage(code));
		}
		else
		{
			// With no main language loaded yet, only boot texts changed, so the event fires
			// immediately.
			OnLanguageChanged.SafeInvoke();
		}
	}
	
    private IEnumerator ChangeMainLanguage(string code)
    {
        var currentCode = m_mainLanguage.code;
        var currentBundleName = AssetBundleUtility.GetLanguageBundleName(currentCode);
        // The old language bundle is unloaded with both flags true before the new variant is set
        // and its bundle loaded.
        AssetBundleManager.UnloadAssetBundle(currentBundleName, true, true);
        AssetBundleManager.SetLanguageVariant(code);

        var bundleName = AssetBundleUtility.GetLanguageBundleName(code);
        var bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
        while (!bundleLoadOp.isDone)
            yield return null;
        // On any failure the field is cleared and no event fires. m_mainLanguage is not reassigned
        // in that case.
        if (bundleLoadOp.error != null)
        {
            Debug.LogError("[ChangeMainLanguage] Error while loading main language bundle: " + bundleLoadOp.error);
            m_mainLanguageChangeCoroutine = null;
            yield break;
        }

        var languageAssetLoadOp = AssetBundleManager.LoadAsset<LanguageData>(bundleName, "Data.asset");
        while (!languageAssetLoadOp.isDone)
            yield return null;
        if (languageAssetLoadOp.error != null)
        {
            Debug.LogError("[ChangeMainLanguage] Error while loading main language asset: " + languageAssetLoadOp.error);
            m_mainLanguageChangeCoroutine = null;
            yield break;
        }

        var mainLanguage = languageAssetLoadOp.GetAsset<LanguageData>();
        if (null == mainLanguage)
        {
            Debug.LogError("[ChangeMainLanguage] Could not find LanguageData.");
            m_mainLanguageChangeCoroutine = null;
            yield break;
        }

        mainLanguage.Initialize();
        // Assigned before the translators refresh, so they read the new texts and sprites.
        m_mainLanguage = mainLanguage;

        var textTranslators = FindObjectsOfType<TextTranslator>();
        var textTranslatorCount = textTranslators.Length;
        for (var i = 0; i < textTranslatorCount; i++)
        {
            textTranslators[i].Refresh();
        }

        var spriteTranslators = FindObjectsOfType<SpriteTranslator>();
        var spriteTranslatorCount = spriteTranslators.Length;
        for (var i = 0; i < spriteTranslatorCount; i++)
        {
            spriteTranslators[i].Refresh();
        }

        m_mainLanguageChangeCoroutine = null;
        // Fires last, after every text and sprite translator found in the scene has refreshed.
        OnLanguageChanged.SafeInvoke();
    }
	
    public BoosterAsset GetBooster(BoosterId id)
    {
        return m_boostersDictionary.GetBooster(id);
    }

    public ExtensionsDictionary ExtensionsDictionary
    {
        get { return m_extensionsDictionary; }
    }

    public ExtensionAsset GetExtension(ExtensionId id)
    {
        return m_extensionsDictionary.GetExtension(id);
    }

    public IEnumerable<EvolutiveCardAsset> AllEvolutiveCards
    {
        // Exposes the dictionary itself as an enumerable, without copying it.
        get { return m_evolutiveCardDictionary; }
    }

    public EvolutiveCardAsset GetEvolutiveCard(EvolutiveCardId id)
    {
        return m_evolutiveCardDictionary.GetCard(id);
    }

    public EvolutiveCardAsset GetEvolutiveCardByTradingCard(TradingCardId id)
    {
        return m_evolutiveCardDictionary.GetCardByTradingCard(id);
    }

    public IDictionary<TradingCardId, EvolutiveCardId> EvolutiveCardLevelUpOnlyTradingCards
    {
        // Returns the dictionary's own collection, not a copy, so changes made through it reach
        // the evolutive card data.
        get { return m_evolutiveCardDictionary.LevelUpOnlyTradingCards; }
    }

    public HashSet<TradingCardId> EvolutiveCardBaseTradingCards
    {
        get { return m_evolutiveCardDictionary.BaseTradingCards; }
    }

    public IEnumerable<TradingCardAsset> AllTradingCards
    {
        get { return m_tradingCardDictionary; }
    }

    public IEnumerable<TradingCardAsset> AllDisplayableTradingCards
    {
        // Lazy filter, evaluated again on each enumeration, that keeps only cards with
        // IsVisibleInCollection set.
        get { return this.m_tradingCardDictionary.Where(asset => asset.IsVisibleInCollection); }
    }
    
    public GodUIAssetDictionnary GodUIAssetDictionnary
    {
        get { return m_godUIAssetDictionnary; }
    }
    
    public TradingCardAsset GetTradingCard(TradingCardId id)
    {
        return m_tradingCardDictionary.Get(id);
    }

    public GodDataAsset GetGodData(God god)
    {
        return m_godDataDictonary.GetGodData(god);
    }

    public DungeonDataDictionary GetDungeonDictionary()
    {
        return m_dungeonDataDictionary;
    }

    public VersionModifications GetVersionModifications(VersionId versionId)
    {
        return m_versionDictionary.Get(versionId);
    }

    public bool MatchReconnection { get; set; }
    public bool MatchForfeit { get; set; }

    protected LauncherLink m_launcherConnection;

    public LauncherLink LauncherConnection
    {
        // Never null: falls back to NoConnection.Instance when the field is null.
        get { return m_launcherConnection ?? NoConnection.Instance; }
    }

    /// <summary>
    /// Must be set before Initialize and LoadUrls run. GetUrl, TriggerServerUrlsLoaded and the
    /// version check all read it.
    /// </summary>
    public static ServerInfo CurrentServerInfo { get; set; }

    public static void TriggerServerUrlsLoaded()
    {
        // Without a server or its URLs, nothing is logged and OnServerUrlsLoaded is not raised.
        if (CurrentServerInfo == null || CurrentServerInfo.Urls == null)
        {
            return;
        }

        var logServerInfo = new StringBuilder();
        // One log entry listing the server name and address provider, the server host and profile,
        // the chat host and the bundles URL.
        logServerInfo.Append("Server:").Append(CurrentServerInfo.Name);
        logServerInfo.Append(" (").Append(CurrentServerInfo.ServiceAddressProviderUrl).AppendLine(")");
        var urls = CurrentServerInfo.Urls;
        logServerInfo.Append("\tserverUrl:").Append(urls.Server.Host);
        logServerInfo.Append(" (").Append(urls.ServerProfile).AppendLine(")");
        logServerInfo.Append("\tchatUrl:").Append(urls.Chat.Host).AppendLine();
        logServerInfo.Append("\tbundles:").Append(urls.BundlesUrl);

        Debug.Log(logServerInfo.ToString());

        OnServerUrlsLoaded.SafeInvoke();
    }

    public static string GetUrl(KrosmagaUrls url, params object[] args)
    {
        if (CurrentServerInfo == null)
        {
            Debug.LogError("No server selected; Please set CurrentServerInfo");
            return null;
        }

        UrlsConf urls = CurrentServerInfo.Urls;
        // The boot language code, lowercased, fills {0} in the templates. This requires m_instance
        // and a loaded boot language even for cases that do not use it.
        var lang = m_instance.m_bootLanguage.code.ToLower();
        switch (url)
        {
            case KrosmagaUrls.HaapiUrl:
                // The Haapi and bundle URLs are returned exactly as stored, with no formatting.
                return urls.HaapiUrl;
            case KrosmagaUrls.BundlesUrl:
                return urls.BundlesUrl;
            case KrosmagaUrls.PelnerixShopUrl:
                return string.Format(urls.PelnerixShopUrl, lang);
            case KrosmagaUrls.ShopArticleUrl:
                // Needs args[0] and args[1], which become {1} and {2}. Passing fewer arguments
                // throws IndexOutOfRangeException.
                return string.Format(urls.ShopArticleUrl, lang, args[0], args[1]);
            case KrosmagaUrls.GCSUrl:
                return string.Format(urls.GCSUrl, lang);
            case KrosmagaUrls.ManageAccountUrl:
                return string.Format(urls.ManageAccountUrl, lang);
            case KrosmagaUrls.CreateAccountUrl:
                return string.Format(urls.CreateAccountUrl, lang);
            case KrosmagaUrls.LostPasswordUrl:
                return string.Format(urls.LostPasswordUrl, lang);
            case KrosmagaUrls.DownloadKrosmagaUrl:
                return string.Format(urls.DownloadKrosmagaUrl, lang);
            default:
                // Any other enum value throws ArgumentOutOfRangeException.
                throw new ArgumentOutOfRangeException("url", url, null);
        }
    }

    /// <summary>
    /// Open the specified url, unreplaced tags are {0} for lang, {1} for first, {2} for second.
    /// </summary>
    /// <param name="url">KrosmagaUrls</param>
    /// <param name="args">args for the url</param>
    public static void OpenUrl(KrosmagaUrls url, params object[] args)
    {
        var openUrl = GetUrl(url, args);
        Application.OpenURL(openUrl);
    }

    public void RequestApiToken(Action<ApiToken> onApiToken, int? optServiceId = null)
    {
        var launcher = LauncherConnection;
        // APP_ID is used when no service id is given.
        var serviceId = optServiceId ?? APP_ID;
        // On error, the exception is logged and the callback receives null, so callers must treat
        // a null token as failure.
        launcher.RequestApiToken(serviceId, onApiToken, delegate(Exception error)
        {
            Debug.LogError("Error received while expecting apiToken:");
            Debug.LogException(error);
            onApiToken(null);
        });
    }

    /// <summary>
    /// Re-establish connection after mobile application was given to background
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        // Outside a fight nothing happens. During a fight, pausing disconnects, and resuming does
        // nothing in this method.
        if (OmgMain.FightInfo == null)
        {
            return;
        }

        Debug.Log("[MOBILE] OnApplicationPause " + pauseStatus);
        if (pauseStatus)
        {
            OmgMain.Connection.Disconnect();
        }
    }

    public GameObject CreateParticleSystem(GameObject prefab, Vector3 pos, Transform parent = null)
    {
        if (prefab == null)
        {
            return null;
        }

        // The clone is instantiated at the root and then parented. The prefab's own local position
        // is added to pos, so pos (1,0,0) with a prefab at (0,2,0) ends at local (1,2,0).
        var particleSystem = Instantiate(prefab);
        particleSystem.transform.SetParent(parent);
        particleSystem.transform.localPosition = pos + prefab.transform.localPosition;
        return particleSystem;
    }

    public SummonController CreateSummon(Vector3 isoPosition)
    {
        // Uses the match prefab factory, which must be set before a summon is created; the iso
        // position is applied after instantiation.
        var summon = Instantiate(OmgMain.MatchPrefabsFactory.SummonPrefab);
        summon.LocalIsoPosition = isoPosition;
        return summon;
    }

    public AoeController CreateAoe(Vector3 isoPosition, AoeDefinition.AoePrefabType prefabType)
    {
        AoeController aoe;
        switch (prefabType)
        {
            case AoeDefinition.AoePrefabType.Swf:
                aoe = Instantiate(OmgMain.MatchPrefabsFactory.AoeSwfPrefab);
                break;
            case AoeDefinition.AoePrefabType.Animator:
                aoe = Instantiate(OmgMain.MatchPrefabsFactory.AoeAnimatorPrefab);
                break;
            default:
                // Only the Swf and Animator types are handled; any other value throws.
                throw new ArgumentException("Unhandled AoePrefabType value: " + prefabType, "prefabType");
        }

        aoe.LocalIsoPosition = isoPosition;
        return aoe;
    }

    public static Camera GetCameraForLayer(GameObject obj)
    {
        // Without an instance, Camera.main is returned.
        if (null != m_instance)
            return m_instance.GetCameraForLayer(obj.layer);
        
        return Camera.main;
    }
    
    private Camera GetCameraForLayer(int layer)
    {
        // Layer 5 gives the mask 1 << 5 = 32. The UI camera is tested before the board camera, so
        // a layer that both render returns the UI camera, and a layer that neither renders falls
        // back to Camera.main.
        int layerMask = 1 << layer;

        if (null != m_cameraUI && (m_cameraUI.cullingMask & layerMask) != 0)
            return m_cameraUI;
        
        if (null != m_cameraBoard && (m_cameraBoard.cullingMask & layerMask) != 0)
            return m_cameraBoard;
        
        return Camera.main;
    }

    /// <summary>
    /// Names of the objects currently asking for blur. It is a List, so the same name can be
    /// counted more than once.
    /// </summary>
    private readonly List<string> m_blurBy = new List<string>(1);

    public void BlurBoard(bool blur, GameObject by)
    {
        if (blur)
        {
            // Each call with true adds one entry, and each call with false removes only the first
            // match. Two blur calls made by one name therefore need two unblur calls.
            m_blurBy.Add(by.name);
        }
        else
        {
            m_blurBy.Remove(by.name);
        }

        // Blur is on only while at least one request remains and a playground exists. The board
        // camera must carry a BlurOptimized component.
        if(null != m_cameraBoard)
            m_cameraBoard.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = m_blurBy.Count > 0 && OmgMain.Playground != null;
    }

    public void ResetBlur()
    {
        // Leftover requests are logged by name and blur is forced off. The list is cleared in
        // every case.
        if (m_blurBy.Any())
        {
            Debug.LogError("[GameSingleton] Some blur sources remain: " + String.Join(",", m_blurBy.ToArray()));
            if(null != m_cameraBoard)
                m_cameraBoard.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = false;
        }
        m_blurBy.Clear();
    }
    
    #region Get Urls

    /// <summary>
    /// Static, so the retry loop in LoadUrls shows at most one of each popup across its passes.
    /// </summary>
    static PopupInfoUI m_noConnexionPopup, m_serverNotReady;

    private static void ClosePopup()
    {
        // Does nothing for a popup that is already null. Each field is reset after closing, so the
        // next failure can show it again.
        if (m_noConnexionPopup != null)
        {
            m_noConnexionPopup.Close();
            m_noConnexionPopup = null;
        }

        if (m_serverNotReady != null)
        {
            m_serverNotReady.Close();
            m_serverNotReady = null;
        }
    }


    public static IEnumerator LoadUrls(ServerInfo serverInfo)
    {
        // Repeats until a 200 or 404 response. Other responses wait 5 s and retry, except outside
        // beta and prod profiles, where the server-not-ready case ends the routine.
        bool loop = true;
        while (loop)
        {
            yield return serverInfo.AsyncLoadUrls();

            switch (serverInfo.ResponseCode)
            {
                case 200:
                    TriggerServerUrlsLoaded();
                    ClosePopup();
                    loop = false;
                    break;
                case 404:
                    Instance.HandleOutOfDateClientError();
                    ClosePopup();
                    loop = false;
                    break;
                default:
                    Debug.LogErrorFormat("Error {0} while loading urls from {1}.", serverInfo.ResponseCode, serverInfo);
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
                        if (null == m_noConnexionPopup)
                        {
                            ClosePopup();
                            // Shown only if not already up. ClosePopup first removes the
                            // server-not-ready popup, so only one of the two is visible at a time.
                            m_noConnexionPopup = PopupInfoUI.DisplayError(GetText(i18nBootKey.NO_CONNECTION_FOUND), 60);
                        }
                    }
                    else
                    {
                        if (null == m_serverNotReady)
                        {
                            ClosePopup();
                            // Outside beta and prod profiles, the routine ends here after closing
                            // the popups, with no retry and no popup.
                            if (BuildInfo.Profile != "beta" && BuildInfo.Profile != "prod")
                                yield break;
                            m_serverNotReady = PopupInfoUI.DisplayError(GetText(i18nBootKey.SERVER_NOT_READY), 60);
                        }
                    }

                    // 5-second pause between attempts, during which any popup stays up.
                    yield return new WaitForSeconds(5);
                    break;
            }
        }

        yield break;
    }
    #endregion
    
    #region Clean cache and quit
    public static void CleanCacheAndQuit()
    {
        // Runs on the instance, so m_instance must exist. This overload waits for the main state
        // machine to terminate first.
        m_instance.StartCoroutine(CleanCacheAndQuitRoutine());
    }

    public static void CleanCacheAndQuit(bool waitTerminate)
    {
        // Passing false skips the termination step, as ReloadBundles does during boot.
        m_instance.StartCoroutine(CleanCacheAndQuitRoutine(waitTerminate));
    }

    private static IEnumerator CleanCacheAndQuitRoutine(bool waitTerminate = true)
    {
        // With waitTerminate true, the main state machine is terminated before anything is
        // cleared.
        if (waitTerminate)
            yield return MainStateMachine.Instance.Terminate(true);

        yield return new WaitForEndOfFrame();

        //release all cameras to prevent invalid call to Find in AssetBundleManager
        foreach (var camera in FindObjectsOfType<Camera>())
            camera.enabled = false;

        // Canvases are disabled along with the cameras before any bundle is unloaded.
        foreach (var canvas in FindObjectsOfType<Canvas>())
            canvas.enabled = false;

        //wait for a frame for the garbage collector to catch up (Find has deferred deletion : DestroyImmediate might not work at the last frame)
        yield return null;

        // Preferences are wiped before the bundles are unloaded. Caching.CleanCache runs only
        // after an end-of-frame wait that follows the unload.
        PlayerPreferences.DeleteAll();
        AssetBundleManager.UnloadAllAssetBundles();

        yield return new WaitForEndOfFrame();
        Caching.CleanCache();
        yield return null;

        // Ends by quitting, and QuitApplication also stops a running initialization.
        QuitApplication();
    }

    public static void QuitApplication()
    {
        // A running InitializationCoroutine is stopped first, so it cannot keep loading or showing
        // popups after the quit is requested.
        if (m_instance != null && m_instance.m_initializationCoroutine != null)
        {
            m_instance.StopCoroutine(m_instance.m_initializationCoroutine);
            m_instance.m_initializationCoroutine = null;
        }
        Application.Quit();
    }
    #endregion
}
