/*
 * Loads FMOD audio and drives it from the game: Boot loads the master bank from streaming assets
 * and gets the master channel group, and Initialize builds per-category lists of bank states
 * filtered by language. LoadBanks and LoadBank wrap those states in AsyncBankLoadOperation
 * objects, which a single coroutine advances through asset bundle loading, asset loading and
 * non-blocking FMOD bank loading until every pending operation is done. NotifyStateEnter swaps the
 * music and ambience events for a named state and pushes parameter targets into cached
 * AudioParameterState objects, which forward values to every registered event instance that
 * exposes a matching parameter. Awake must run SetupParameters before any event is registered, and
 * Initialize must have filled m_banks before bank loading or unloading is requested. The class
 * also plays one-shot events and snapshots, runs registered timeline controllers each frame and
 * exposes volume and mute controls.
 */
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using FMOD;
using FMOD.Studio;
using UnityEngine;

namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// Registers itself as OmgMain.AudioManager in Awake and clears that reference in OnDestroy
    /// only if it still points to this instance.
    /// </summary>
    public class AudioManager : MonoBehaviour
    {
        /// <summary>
        /// Holds the loaded state of a bank
        /// </summary>
        public class BankState
        {
            /// <summary>
            /// Filled from the FMOD bank once loading succeeds; UnloadBanks and UnloadBank use it
            /// with getBankByID to find the bank again.
            /// </summary>
            public Guid id = Guid.Empty;
            /// <summary>
            /// Bank name; the bank data is read from the asset "&lt;name&gt;.bytes" inside the
            /// asset bundle named by bundleName.
            /// </summary>
            public string name;
            public string bundleName;
            /// <summary>
            /// Set by AsyncBankLoadOperation.Update on success and cleared by the unload methods;
            /// operations skip any bank already marked loaded.
            /// </summary>
            public bool loaded;
        }

        /// <summary>
        /// A special CustomYieldInstruction implementation
        /// </summary>
        public class AsyncBankLoadOperation : CustomYieldInstruction
        {
            /// <summary>
            /// Starts at the first unloaded bank and subtracts 1/len of progress for each unloaded
            /// one; with 4 states of which 1 is loaded, progress starts at 1 - 3 × 0.25 = 0.25 and
            /// m_currentlyLoadingIdx at the first unloaded index. If all are loaded, or the array
            /// is empty, the operation starts done with progress 1.
            /// </summary>
            public AsyncBankLoadOperation(BankState[] bankStates)
            {
                this.m_bankStates = bankStates;
                this.m_currentlyLoadingIdx = -1;
                this.m_isDone = true;
                this.m_progress = 1f;
                int len = bankStates.Length;
                int i = 0;
                while (i < len)
                {
                    if (!bankStates[i].loaded)
                    {
                        if (this.m_currentlyLoadingIdx < 0)
                        {
                            this.m_currentlyLoadingIdx = i;
                        }
                        this.m_progress -= 1f / (float)len;
                        this.m_isDone = false;
                    }
                    i++;
                }
            }

            /// <summary>
            /// Wraps a single state, so progress is either 0 (pending) or 1 (already loaded) and
            /// the only index is 0.
            /// </summary>
            public AsyncBankLoadOperation(BankState singleBankState)
            {
                this.m_bankStates = new BankState[1];
                this.m_bankStates[0] = singleBankState;
                if (singleBankState.loaded)
                {
                    this.m_currentlyLoadingIdx = -1;
                    this.m_isDone = true;
                    this.m_progress = 1f;
                }
                else
                {
                    this.m_currentlyLoadingIdx = 0;
                    this.m_isDone = false;
                    this.m_progress = 0f;
                }
            }

            /// <summary>
            /// Create a dummy instance
            /// </summary>
            public AsyncBankLoadOperation()
            {
                // A null array is fine here because m_isDone is true, so Update returns at its
                // first check without touching the array.
                this.m_bankStates = null;
                this.m_currentlyLoadingIdx = -1;
                this.m_isDone = true;
                this.m_progress = 1f;
            }
            
            public bool isDone
            {
                get
                {
                    return this.m_isDone;
                }
            }

            public override bool keepWaiting
            {
                get
                {
                    return !this.m_isDone;
                }
            }

            public float progress
            {
                get
                {
                    return this.m_progress;
                }
            }

            /// <summary>
            /// Update the appropriate loading if needed
            /// </summary>
            public bool Update(FMOD.Studio.System system)
            {
                if (this.m_isDone)
                {
                    return true;
                }

                BankState bankState = this.m_bankStates[this.m_currentlyLoadingIdx];
                if (!bankState.loaded)
                {
                    string bundleName = bankState.bundleName;
                    
                    // Started once per bank; later calls only poll the same operation until
                    // isDone.
                    if (this.m_bundleLoadOp == null)
                    {
                        this.m_bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
                    }
                    if (!this.m_bundleLoadOp.isDone)
                    {
                        return false;
                    }
                    if (this.m_bundleLoadOp.error != null)
                    {
                        Debug.LogError("[AudioManager] Failed to load the AssetBundle for the bank named '" + bankState.name + "'.");
                    }
                    else
                    {
                        if (this.m_assetLoadOp == null)
                        {
                            this.m_assetLoadOp = AssetBundleManager.LoadAsset<TextAsset>(bundleName, bankState.name + ".bytes");
                        }
                        if (!this.m_assetLoadOp.isDone)
                        {
                            return false;
                        }
                        if (this.m_assetLoadOp.error != null)
                        {
                            Debug.LogError("[AudioManager] Failed to load the asset named '" + bankState.name + "' in the bank named '" + bundleName + "'.");
                        }
                        else
                        {
                            if (null == this.m_bank)
                            {
                                TextAsset textAsset = (TextAsset)m_assetLoadOp.asset;
                                if (null == textAsset)
                                {
                                    Debug.LogError("[AudioManager] Failed to retrieve the asset named '" + bankState.name + "' in the bank named '" + bundleName + "'.");
                                }
                                else
                                {
                                    // Non-blocking, so the bank is usually still LOADING on this
                                    // call and is polled on later calls.
                                    system.loadBankMemory(textAsset.bytes, LOAD_BANK_FLAGS.NONBLOCKING, ref this.m_bank);
                                }
                            }
                            if (null != this.m_bank)
                            {
                                LOADING_STATE state = default(LOADING_STATE);
                                RESULT res = this.m_bank.getLoadingState(ref state);
                                if (res != RESULT.OK)
                                {
                                    // ERR_EVENT_ALREADY_LOADED means FMOD already holds this bank,
                                    // so it is recorded as loaded like a normal success.
                                    if (res != RESULT.ERR_EVENT_ALREADY_LOADED)
                                    {
                                        Debug.LogError("[AudioManager] Wrong loading state for '" + bankState.name + "': " + res + ".");
                                        this.m_bank.unload();
                                    }
                                    else
                                    {
                                        this.m_bank.getID(ref bankState.id);
                                        // Each successful bank adds 1/len; a bank that fails never
                                        // adds its share, so progress can finish below 1 while
                                        // isDone becomes true.
                                        this.m_progress += 1f / (float)this.m_bankStates.Length;
                                        bankState.loaded = true;
                                    }
                                }
                                else
                                {
                                    if (state == LOADING_STATE.LOADING)
                                    {
                                        return false;
                                    }
                                    // Any state other than LOADING, LOADED or ERROR falls through
                                    // to the next bank without marking this one loaded.
                                    if (state == LOADING_STATE.LOADED)
                                    {
                                        this.m_bank.getID(ref bankState.id);
                                        this.m_progress += 1f / (float)this.m_bankStates.Length;
                                        bankState.loaded = true;
                                    }
                                    else if (state == LOADING_STATE.ERROR)
                                    {
                                        Debug.LogError("[AudioManager] Unable to find bank '" + bankState.name + "'.");
                                        this.m_bank.unload();
                                    }
                                }
                            }
                        }
                    }
                }
                // Pre-increment skips the current index; banks marked loaded in the meantime, for
                // example by another operation over the same states, are also skipped.
                int len = this.m_bankStates.Length;
                while (++this.m_currentlyLoadingIdx < len)
                {
                    if (!this.m_bankStates[this.m_currentlyLoadingIdx].loaded)
                    {
                        // The stage handles belong to the previous bank, so they are reset or the
                        // next bank would reuse its finished bundle, asset and bank.
                        this.m_bundleLoadOp = null;
                        this.m_assetLoadOp = null;
                        this.m_bank = null;
                        return false;
                    }
                }
                // Reached when no unloaded bank remains after the current index; failed banks are
                // left behind with loaded still false.
                this.m_isDone = true;
                return true;
            }

             
            protected BankState[] m_bankStates;

            
            protected bool m_isDone;

            
            protected float m_progress;

            
            protected int m_currentlyLoadingIdx;

            
            private AssetBundleLoadOperation m_bundleLoadOp;

            
            private AssetBundleLoadAssetOperation m_assetLoadOp;

            
            private FMOD.Studio.Bank m_bank;
        }



        /// <summary>
        /// Waiting until Initialize completes; InitError is only set by the timeout in
        /// NotifyStateEnter and makes NotifyStateEnter do nothing from then on.
        /// </summary>
        private enum InitializationState
        {
            Waiting,
            InitDone,
            InitError
        }

        [SerializeField]
        protected Dictionary<AudioConfiguration.Category, BankState[]> m_banks;

        [SerializeField]
        protected Music[] m_musics = new Music[0];

        [SerializeField]
        protected MusicDefinition[] m_musicDefinitions = new MusicDefinition[0];

        [SerializeField]
        protected AudioParameterDefinition[] m_parameterDefinitions = new AudioParameterDefinition[0];

        /// <summary>
        /// Only the stored flag; the channel group mute is applied through the muted setter.
        /// </summary>
        [SerializeField]
        protected bool m_muted;

        protected bool m_booting;

        protected bool m_booted;

        /// <summary>
        /// Defaults to Waiting, the first enum value.
        /// </summary>
        private AudioManager.InitializationState m_initialization;

        /// <summary>
        /// Non-null while AsyncBankLoadCoroutine runs, so LoadBanks and LoadBank start at most one
        /// such coroutine at a time.
        /// </summary>
        protected Coroutine m_asyncLoadCoroutine;

        /// <summary>
        /// Pending operations advanced each frame by AsyncBankLoadCoroutine; an operation is
        /// removed once its Update returns true.
        /// </summary>
        protected List<AudioManager.AsyncBankLoadOperation> m_currentAsyncLoadOperations = new List<AudioManager.AsyncBankLoadOperation>(1);

        /// <summary>
        /// The asset last chosen for music; compared with IsSameAsset so entering a state with the
        /// same music leaves the running event alone.
        /// </summary>
        protected FMODAsset m_musicCurrent;

        protected FMODAsset m_ambienceCurrent;

        protected EventInstance m_musicEventInstance;

        protected EventInstance m_ambienceEventInstance;

        /// <summary>
        /// Maps an FMOD parameter name, as read from an event's parameter description, to its link;
        /// parameters with names not in this map are ignored.
        /// </summary>
        protected Dictionary<string, AudioParameterLink> m_parameterNames;

        /// <summary>
        /// One state per link holding the cached value and the event instances listening to it.
        /// </summary>
        protected Dictionary<AudioParameterLink, AudioParameterState> m_parameterStates;

        /// <summary>
        /// The active LeanTween id per link, or -1 after the tween completes; a link has no entry
        /// until its first tween.
        /// </summary>
        protected Dictionary<AudioParameterLink, int> m_parameterValueTweenIds;

        /// <summary>
        /// Obtained in Boot; until then the volume and mute properties skip the FMOD calls.
        /// </summary>
        protected FMOD.ChannelGroup m_masterChannelGroup;

        protected FMOD.Studio.Bus m_musicBus;

        protected FMOD.Studio.Bus m_soundDesignBus;

        /// <summary>
        /// Applied by OnApplicationFocus; Boot loads it from PlayerPreferences.
        /// </summary>
        protected bool m_muteWhenInactive;

        protected List<AudioTimelineController> m_audioTimelineControllers = new List<AudioTimelineController>();

        /// <summary>
        /// SetupParameters runs here so the parameter dictionaries exist before any event instance
        /// is registered; a failed FMOD init is only logged.
        /// </summary>
        protected void Awake()
        {
            OmgMain.AudioManager = this;
            if (!FMOD_StudioSystem.instance.isInitialized)
            {
                Debug.LogWarning("[AudioManager] Boot failed: could not initialize FMOD StudioSystem.");
            }
            this.SetupParameters();
        }

        /// <summary>
        /// Returning the Boot enumerator makes Unity run it as the Start coroutine.
        /// </summary>
        protected IEnumerator Start()
        {
            return this.Boot();
        }

        protected void Update()
        {
            this.RunAudioTimelineControllers();
        }

        /// <summary>
        /// Stops music and ambience with fade-out and releases them, then clears every parameter
        /// state so none keeps references to event instances.
        /// </summary>
        protected void OnDestroy()
        {
            // Another instance may have replaced the global reference, so it is cleared only if it
            // is still this one.
            if (object.ReferenceEquals(this, OmgMain.AudioManager))
            {
                OmgMain.AudioManager = null;
            }
            if (!object.ReferenceEquals(null, this.m_musicEventInstance))
            {
                this.m_musicEventInstance.stop(STOP_MODE.ALLOWFADEOUT);
                this.m_musicEventInstance.release();
                this.m_musicEventInstance = null;
            }
            if (!object.ReferenceEquals(null, this.m_ambienceEventInstance))
            {
                this.m_ambienceEventInstance.stop(STOP_MODE.ALLOWFADEOUT);
                this.m_ambienceEventInstance.release();
                this.m_ambienceEventInstance = null;
            }

            if (this.m_parameterStates != null)
            {
                foreach (AudioParameterState state in this.m_parameterStates.Values)
                {
                    state.Clear();
                }
                this.m_parameterStates = null;
            }
        }

        /// <summary>
        /// Losing focus mutes; regaining focus sets muted to false whatever it was before.
        /// </summary>
        protected void OnApplicationFocus(bool focus)
        {
            if (m_muteWhenInactive)
            {
                this.muted = !focus;
            }
        }

        public bool booted
        {
            get
            {
                return this.m_booted;
            }
        }

        /// <summary>
        /// Runs once: later calls after success skip straight to the end. It reads the master bank
        /// file with WWW, loads it non-blocking and polls its state each frame until LOADED or
        /// already loaded; any other error unloads it and stops. Only after the low level system is
        /// obtained are the master channel group, saved volume, mute-on-inactive setting and the
        /// FMOD_Listener set up and m_booted set.
        /// </summary>
        public IEnumerator Boot()
        {
            if (!this.m_booted)
            {
                FMOD_StudioSystem system = FMOD_StudioSystem.instance;
                if (system.isInitialized)
                {
                    this.m_booting = true;
                    FMOD.Studio.System sys = system.System;

                    string filenameMaster = Application.streamingAssetsPath + "/FMODBanks/Master Bank.bank";
                    WWW www = new WWW(filenameMaster);
                    while (!www.isDone)
                    {
                        yield return null;
                    }
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        Debug.LogError("[AudioManager] Unable to load Master Bank." + www.error);
                        yield break;
                    }

                    FMOD.Studio.Bank bank = null;
                    // The bank is loaded from the downloaded bytes rather than from a path.
                    sys.loadBankMemory(www.bytes, LOAD_BANK_FLAGS.NONBLOCKING, ref bank);
                    FMOD.Studio.LOADING_STATE loadingState = default(LOADING_STATE);
                    RESULT res;
                    while (true)
                    {
                        res = bank.getLoadingState(ref loadingState);
                        if (res != RESULT.OK)
                        {
                            // ERR_EVENT_ALREADY_LOADED is accepted and leaves the loop through the
                            // break below, as if loading had finished.
                            if (res != RESULT.ERR_EVENT_ALREADY_LOADED)
                            {
                                Debug.LogError("[AudioManager] Wrong loading state for Master Bank: " + res + ".");
                                bank.unload();
                                this.m_booting = false;
                                yield break;
                            }
                        }
                        else if (loadingState != LOADING_STATE.LOADED)
                        {
                            if (loadingState == LOADING_STATE.LOADING)
                            {
                                // One poll per frame while FMOD is still loading in the
                                // background.
                                yield return null;
                                continue;
                            }
                            if (loadingState == LOADING_STATE.ERROR)
                            {
                                Debug.LogError("[AudioManager] Unable to find Master Bank.");
                                bank.unload();
                                this.m_booting = false;
                                yield break;
                            }
                        }
                        break;
                    }
                    FMOD.System lowLevelSys = null;
                    res = sys.getLowLevelSystem(ref lowLevelSys);
                    if (res != RESULT.OK)
                    {
                        Debug.LogError("[AudioManager] Failed to retrieve low level system. Error " + res + ": " + Error.String(res));
                        this.m_booting = false;
                    }
                    else
                    {
                        res = lowLevelSys.getMasterChannelGroup(ref this.m_masterChannelGroup);
                        if (res != RESULT.OK)
                        {
                            // Only a warning: boot still completes, but volume and mute calls skip
                            // the FMOD calls while the channel group is null.
                            Debug.LogWarning("[AudioManager] Failed to retrieve master channel group. Error " + res + ": " + Error.String(res));
                        }
                        // The setter is a no-op if the channel group could not be retrieved.
                        this.masterVolume = PlayerPreferences.MasterVolume;
                        this.muteWhenInactive = PlayerPreferences.MuteWhenInactive;
                        gameObject.AddComponent<FMOD_Listener>();
                        this.m_booting = false;
                        this.m_booted = true;
                        Debug.Log("[AudioManager] Boot successful.");
                    }
                }
            }
            yield break;
        }

        public bool initialized
        {
            get
            {
                return this.m_initialization == AudioManager.InitializationState.InitDone;
            }
        }

        /// <summary>
        /// Builds m_banks once while still Waiting and then marks initialization done; calling it
        /// again after that does nothing. A BankState is kept only if its bank info has no language
        /// code or one equal to languageCode, so shared banks and the chosen language's banks are
        /// both loaded.
        /// </summary>
        public IEnumerator Initialize(string languageCode)
        {
            if (this.m_initialization == AudioManager.InitializationState.Waiting)
            {
                FMOD.Studio.System sys = FMOD_StudioSystem.instance.System;
                if (m_banks == null)
                {
                    // Install all cues
                    Dictionary<AudioConfiguration.Category, List<BankState>> allBanks = new Dictionary<AudioConfiguration.Category, List<BankState>>();
                    
                    List<string> assetBunldeList = new List<string>();
                    foreach (string bundleName in assetBunldeList)
                    {
                        string filenameMaster = Application.streamingAssetsPath + "/" + bundleName;
                        AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(filenameMaster, false);
                        while (!bundleLoadOp.isDone)
                        {
                            yield return null;
                        }
                        if (bundleLoadOp.error != null)
                        {
                            Debug.LogError("[AudioManager] Failed to load the AssetBundle for the config containing the bank infos: " + bundleName);
                        }
                        else
                        {
                            // The configuration is loaded by the fixed asset name
                            // "AudioConfiguration".
                            AssetBundleLoadAssetOperation assetLoadOp = AssetBundleManager.LoadAsset<AudioConfiguration>(bundleName, "AudioConfiguration");
                            while (!assetLoadOp.isDone)
                            {
                                yield return null;
                            }
                            if (assetLoadOp.error != null)
                            {
                                Debug.LogError("[AudioManager] Failed to load the asset named 'AudioConfiguration' in the bank named '" + bundleName + "'.");
                            }
                            else
                            {
                                AudioConfiguration audioConfig = (assetLoadOp.asset as AudioConfiguration);
                                if (null != audioConfig)
                                {
                                    Array enumerations = Enum.GetValues(typeof(AudioConfiguration.Category));
                                    int numEnums = enumerations.Length;
                                    // Walks every Category value so each category found in the
                                    // configuration gets a list.
                                    for (int i = 0; i < numEnums; i++)
                                    {
                                        AudioConfiguration.Category cat = (AudioConfiguration.Category) enumerations.GetValue(i);
                                        AudioConfiguration.BankInfo[] allBankInfos = audioConfig.GetAllBankInfos(cat);
                                        int numBankInfos = allBankInfos.Length;
                                        for (int j = 0; j < numBankInfos; j++)
                                        {
                                            AudioConfiguration.BankInfo bankInfo = allBankInfos[j];
                                            // An empty or null languageCode on the bank info means
                                            // the bank is used for every language.
                                            if (string.IsNullOrEmpty(bankInfo.languageCode) || languageCode == bankInfo.languageCode)
                                            {
                                                List<BankState> categoryBankStates;
                                                if (!allBanks.TryGetValue(cat, out categoryBankStates))
                                                {
                                                    categoryBankStates = new List<BankState>();
                                                    allBanks.Add(cat, categoryBankStates);
                                                }
                                                BankState bankState = new BankState();
                                                bankState.name = bankInfo.name;
                                                bankState.bundleName = bankInfo.bundleName;
                                                // Every new state starts unloaded; loading happens
                                                // later through LoadBanks or LoadBank.
                                                bankState.loaded = false;
                                                categoryBankStates.Add(bankState);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }

                    // Install all configuration

                    m_banks = new Dictionary<AudioConfiguration.Category, BankState[]>(allBanks.Count);
                    foreach (var entry in allBanks)
                    {
                        // Lists become arrays because AsyncBankLoadOperation holds BankState
                        // arrays; the BankState objects are shared, so loaded flags set by
                        // operations are seen here.
                        m_banks.Add(entry.Key, entry.Value.ToArray());
                    }
                }

                // Set even when no configuration could be loaded, in which case m_banks stays
                // empty.
                this.m_initialization = AudioManager.InitializationState.InitDone;
            }
            yield break;
        }

        /// <summary>
        /// Drives every pending operation once per frame, at end of frame, until the list is empty.
        /// Finished operations are collected in toRemove and removed after the loop, because
        /// removing from the list inside its foreach would throw.
        /// </summary>
        protected IEnumerator AsyncBankLoadCoroutine()
        {
            FMOD.Studio.System sys = FMOD_StudioSystem.instance.System;
            // One instance is reused for every yield.
            WaitForEndOfFrame yieldInstruction = new WaitForEndOfFrame();
            List<AsyncBankLoadOperation> toRemove = new List<AsyncBankLoadOperation>();
            while (this.m_currentAsyncLoadOperations.Count > 0)
            {
                foreach (AsyncBankLoadOperation op in m_currentAsyncLoadOperations)
                {
                    if (op.Update(sys))
                    {
                        toRemove.Add(op);
                    }
                }
                if (toRemove.Count > 0)
                {
                    foreach (AsyncBankLoadOperation op in toRemove)
                    {
                        m_currentAsyncLoadOperations.Remove(op);
                    }
                    toRemove.Clear();
                }
                yield return yieldInstruction;
            }
            // Cleared so the next LoadBanks or LoadBank call starts a new coroutine.
            m_asyncLoadCoroutine = null;
            yield break;
        }

        /// <summary>
        /// Returns an operation covering every bank of the category; it is queued only if some bank
        /// is unloaded. An unknown category gives a dummy operation that is already done.
        /// </summary>
        public AudioManager.AsyncBankLoadOperation LoadBanks(AudioConfiguration.Category category)
        {
            AudioManager.BankState[] bankStates;
            if (this.m_banks.TryGetValue(category, out bankStates))
            {
                AudioManager.AsyncBankLoadOperation op = new AudioManager.AsyncBankLoadOperation(bankStates);
                if (!op.isDone)
                {
                    this.m_currentAsyncLoadOperations.Add(op);
                    if (this.m_asyncLoadCoroutine == null)
                    {
                        this.m_asyncLoadCoroutine = base.StartCoroutine(this.AsyncBankLoadCoroutine());
                    }
                }
                return op;
            }
            return new AudioManager.AsyncBankLoadOperation();
        }

        /// <summary>
        /// Returns an operation for the single bank with this exact name in the category, queued
        /// only if that bank is not yet loaded; otherwise logs an error and returns a done dummy
        /// operation.
        /// </summary>
        public AudioManager.AsyncBankLoadOperation LoadBank(AudioConfiguration.Category category, string name)
        {
            AudioManager.BankState[] bankStates;
            if (this.m_banks.TryGetValue(category, out bankStates))
            {
                int numBankState = bankStates.Length;
                for (int i = 0; i < numBankState; i++)
                {
                    AudioManager.BankState bankState = bankStates[i];
                    if (bankState.name == name)
                    {
                        AudioManager.AsyncBankLoadOperation op = new AudioManager.AsyncBankLoadOperation(bankState);
                        if (!op.isDone)
                        {
                            this.m_currentAsyncLoadOperations.Add(op);
                            if (this.m_asyncLoadCoroutine == null)
                            {
                                this.m_asyncLoadCoroutine = base.StartCoroutine(this.AsyncBankLoadCoroutine());
                            }
                        }
                        return op;
                    }
                }
                Debug.LogError("[Audiomanager] Could not find bank named '" + name + "' in category '" + category.ToString() + "'.");
            }
            Debug.LogError("[Audiomanager] Could not load bank named '" + name + "' in category '" + category.ToString() + "' because the category is not initialized.");
            return new AudioManager.AsyncBankLoadOperation();
        }

        /// <summary>
        /// For each loaded bank found in FMOD by its id, clears the flag, unloads its asset bundle
        /// and unloads the bank; a bank FMOD no longer knows keeps loaded set.
        /// </summary>
        public void UnloadBanks(AudioConfiguration.Category category)
        {
            AudioManager.BankState[] bankStates;
            if (this.m_banks.TryGetValue(category, out bankStates))
            {
                FMOD.Studio.System sys = FMOD_StudioSystem.instance.System;
                int len = bankStates.Length;
                for (int i = 0; i < len; i++)
                {
                    AudioManager.BankState bankState = bankStates[i];
                    if (bankState.loaded)
                    {
                        FMOD.Studio.Bank bank;
                        if (sys.getBankByID(bankState.id, out bank) == FMOD.RESULT.OK)
                        {
                            // Clearing the flag lets a later LoadBanks call load the bank again.
                            bankState.loaded = false;
                            AssetBundleManager.UnloadAssetBundle(bankState.bundleName, false, true);
                            bank.unload();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unloads the first bank with this name if it is loaded and FMOD still has it; only the
        /// FMOD bank is unloaded here, not its asset bundle.
        /// </summary>
        public void UnloadBank(AudioConfiguration.Category category, string name)
        {
            AudioManager.BankState[] bankStates;
            if (this.m_banks.TryGetValue(category, out bankStates))
            {
                int len = bankStates.Length;
                for (int i = 0; i < len; i++)
                {
                    AudioManager.BankState bankState = bankStates[i];
                    if (bankState.name == name)
                    {
                        if (bankState.loaded)
                        {
                            FMOD.Studio.System sys = FMOD_StudioSystem.instance.System;
                            FMOD.Studio.Bank bank;
                            if (sys.getBankByID(bankState.id, out bank) == FMOD.RESULT.OK)
                            {
                                bankState.loaded = false;
                                bank.unload();
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the first Music entry whose stateBehaviourName matches stateName exactly. It
        /// waits up to 5 seconds of real time for Initialize to finish, then swaps music and
        /// ambience if their assets changed and applies the entry's parameter targets. A timeout
        /// sets InitError, which makes this and later calls do nothing.
        /// </summary>
        public IEnumerator NotifyStateEnter(string stateName)
        {
            if (this.m_initialization != AudioManager.InitializationState.InitError)
            {
                bool waitMsgShown = false;
                for (int i = 0; i < this.m_musics.Length; i++)
                {
                    Music music = this.m_musics[i];
                    if (music.stateBehaviourName.Equals(stateName, StringComparison.Ordinal))
                    {
                        // Set here so the delay warning below is logged once, on the first waiting
                        // frame.
                        waitMsgShown = true;
                        // Real time is used so a paused or scaled game clock does not stretch the
                        // timeout.
                        float time = Time.realtimeSinceStartup + 5f;
                        while (this.m_initialization == AudioManager.InitializationState.Waiting)
                        {
                            if (Time.realtimeSinceStartup > time)
                            {
                                this.m_initialization = AudioManager.InitializationState.InitError;
                                Debug.LogError("[AudioManager] AudioManager is not ready yet => waiting timeout. state=" + stateName);
                                yield break;
                            }
                            if (waitMsgShown)
                            {
                                waitMsgShown = false;
                                Debug.LogWarning("[AudioManager] NotifyStateEnter delayed because AudioManager is not ready yet. state=" + stateName);
                            }
                            yield return new WaitForEndOfFrame();
                        }

                        // Search definition information
                        MusicDefinition musicDefinition = this.GetMusicDefinition(music);
                        if (!object.ReferenceEquals(null, musicDefinition))
                        {
                            // Music / Ambience
                            FMODAsset musicNext;
                            FMODAsset ambienceNext;
                            // Either asset may come back null, which stops the current event
                            // without starting a new one.
                            musicDefinition.GetAssets(this, out musicNext, out ambienceNext);
                            if (!this.IsSameAsset(musicNext, this.m_musicCurrent))
                            {
                                if (null != this.m_musicEventInstance)
                                {
                                    // Listeners are removed first because these instances were
                                    // registered without the STOPPED callback that would do it.
                                    this.ClearEventInstance(this.m_musicEventInstance);
                                    this.m_musicEventInstance.stop(STOP_MODE.ALLOWFADEOUT);
                                    this.m_musicEventInstance.release();
                                    this.m_musicEventInstance = null;
                                }
                                if (null != musicNext)
                                {
                                    this.m_musicEventInstance = FMOD_StudioSystem.instance.GetEvent(musicNext);
                                    if (null != this.m_musicEventInstance)
                                    {
                                        // Registered without a callback, since this method clears
                                        // the listeners itself before stopping.
                                        this.RegisterEventInstance(this.m_musicEventInstance, false);

                                        FMOD.Studio.ATTRIBUTES_3D attributes = default(FMOD.Studio.ATTRIBUTES_3D);
                                        // Placed at listener 0 so the event plays as if at the
                                        // listener.
                                        RESULT res = FMOD_StudioSystem.instance.System.getListenerAttributes(0, ref attributes);
                                        if (res == RESULT.OK)
                                        {
                                            this.m_musicEventInstance.set3DAttributes(attributes);
                                        }

                                        this.m_musicEventInstance.start();
                                    }
                                    else
                                    {
                                        Debug.LogError("[AudioManager] Failed to get music '" + musicNext.path + "'.");
                                    }
                                }
                                // Recorded even if getting the event failed, so entering a state
                                // with the same asset does not retry it.
                                this.m_musicCurrent = musicNext;
                            }
                            if (!this.IsSameAsset(ambienceNext, this.m_ambienceCurrent))
                            {
                                if (null != this.m_ambienceEventInstance)
                                {
                                    this.ClearEventInstance(this.m_ambienceEventInstance);
                                    this.m_ambienceEventInstance.stop(STOP_MODE.ALLOWFADEOUT);
                                    this.m_ambienceEventInstance.release();
                                    this.m_ambienceEventInstance = null;
                                }
                                if (null != ambienceNext)
                                {
                                    this.m_ambienceEventInstance = FMOD_StudioSystem.instance.GetEvent(ambienceNext);
                                    if (null != this.m_ambienceEventInstance)
                                    {
                                        this.RegisterEventInstance(this.m_ambienceEventInstance, false);

                                        FMOD.Studio.ATTRIBUTES_3D attributes = default(FMOD.Studio.ATTRIBUTES_3D);
                                        RESULT res = FMOD_StudioSystem.instance.System.getListenerAttributes(0, ref attributes);
                                        if (res == RESULT.OK)
                                        {
                                            this.m_ambienceEventInstance.set3DAttributes(attributes);
                                        }

                                        this.m_ambienceEventInstance.start();
                                    }
                                    else
                                    {
                                        Debug.LogError("[AudioManager] Failed to get ambience '" + ambienceNext.path + "'.");
                                    }
                                }
                                this.m_ambienceCurrent = ambienceNext;
                            }
                        }

                        // Applied whether or not a music definition was found for the entry.
                        int numTargets = music.paramaterTargets.Length;
                        for (int i2 = 0; i2 < numTargets; i2++)
                        {
                            this.UpdateParameterValue(music.paramaterTargets[i2]);
                        }
                        break;
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// Returns the first definition whose name equals the music's name, or null when the name
        /// is empty or nothing matches.
        /// </summary>
        protected MusicDefinition GetMusicDefinition(Music music)
        {
            if (!string.IsNullOrEmpty(music.name))
            {
                int numDefinitions = this.m_musicDefinitions.Length;
                for (int i = 0; i < numDefinitions; i++)
                {
                    MusicDefinition definition = this.m_musicDefinitions[i];
                    if (definition.name == music.name)
                    {
                        return definition;
                    }
                }
            }
            return null;
        }

        protected bool IsSameAsset(FMODAsset a, FMODAsset b)
        {
            // Same reference gives true; otherwise both must pass the asset type's bool conversion
            // and have equal ids. A null next asset against a live current asset gives false, so
            // the current event is stopped.
            return object.ReferenceEquals(a, b) ? true : (a && b) ? a.id == b.id : false;
        }

        /// <summary>
        /// Builds the lookups from m_parameterDefinitions, each state starting at its default
        /// value; Dictionary.Add throws if two definitions share a name or a link.
        /// </summary>
        protected void SetupParameters()
        {
            int length = this.m_parameterDefinitions.Length;
            this.m_parameterNames = new Dictionary<string, AudioParameterLink>(length);
            this.m_parameterStates = new Dictionary<AudioParameterLink, AudioParameterState>(length);
            this.m_parameterValueTweenIds = new Dictionary<AudioParameterLink, int>(length);
            for (int i = 0; i < length; i++)
            {
                AudioParameterDefinition def = this.m_parameterDefinitions[i];
                this.m_parameterNames.Add(def.name, def.link);
                AudioParameterState state = new AudioParameterState(def.defaultValue);
                this.m_parameterStates.Add(def.link, state);
            }
        }

        
        /// <summary>
        /// Adds the instance as a listener, keyed by parameter index, to the state of each of its
        /// parameters whose name is defined. With useCallback, a STOPPED callback removes those
        /// listeners when the event stops. An event with no parameters gets no listeners and no
        /// callback.
        /// </summary>
        public void RegisterEventInstance(EventInstance eventInstance, bool useCallback = true)
        {
            RESULT result = eventInstance.getParameterCount(out int count);
            if (result != RESULT.OK)
            {
                Debug.LogWarningFormat("[AudioManager] Failed to retrieve parameters for eventInstance {0}.", eventInstance);
                return;
            }

            FMOD.Studio.ParameterInstance paramInst = default(FMOD.Studio.ParameterInstance);
            FMOD.Studio.PARAMETER_DESCRIPTION description = default(FMOD.Studio.PARAMETER_DESCRIPTION);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    result = eventInstance.getParameterByIndex(i, ref paramInst);

                    result = paramInst.getDescription(ref description);
                    // Parameter names not in m_parameterNames are skipped, so undefined parameters
                    // keep whatever value the event sets itself.
                    if (this.m_parameterNames.TryGetValue(description.name, out AudioParameterLink link))
                    {
                        AudioParameterState state = this.m_parameterStates[link];
                        state.AddListener(eventInstance, i);
                    }
                }
                if (useCallback)
                {
                    eventInstance.setCallback((type, instancePtr, parametersPtr) =>
                    {
                        this.ClearEventInstance(eventInstance);
                        return RESULT.OK;
                    }, EVENT_CALLBACK_TYPE.STOPPED);
                }
            }
        }

        /// <summary>
        /// Removes the instance from the state of each of its defined parameters. If the parameter
        /// count cannot be read, it falls back to removing the instance from every state.
        /// </summary>
        public void ClearEventInstance(EventInstance eventInstance)
        {
            RESULT result = eventInstance.getParameterCount(out int count);
            if (result != RESULT.OK)
            {
                Debug.LogWarningFormat("[AudioManager] Failed to retrieve parameters for eventInstance {0}.", eventInstance);
                foreach (AudioParameterState state in this.m_parameterStates.Values)
                {
                    state.RemoveListener(eventInstance);
                }
                return;
            }

            FMOD.Studio.ParameterInstance paramInst = default(FMOD.Studio.ParameterInstance);
            FMOD.Studio.PARAMETER_DESCRIPTION description = default(FMOD.Studio.PARAMETER_DESCRIPTION);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    result = eventInstance.getParameterByIndex(i, ref paramInst);

                    result = paramInst.getDescription(ref description);
                    if (this.m_parameterNames.TryGetValue(description.name, out AudioParameterLink link))
                    {
                        AudioParameterState state = this.m_parameterStates[link];
                        state.RemoveListener(eventInstance);
                    }
                }
            }
        }
        
        /// <summary>
        /// Get the cached parameter value
        /// </summary>
        /// <param name="key">the requested <see cref="AudioParameterLink"/></param>
        public float GetParameterValue(AudioParameterLink key)
        {
            // The indexer throws KeyNotFoundException for a link that has no definition.
            AudioParameterState state = this.m_parameterStates[key];
            return state.value;
        }

        /// <summary>
        /// Update a <see cref="AudioParameterState"/> either instantly (immediate set of value) or by using a <see cref="LeanTween"/> to create a smooth interpolated update of value
        /// </summary>
        /// <param name="target">the <see cref="AudioParameterTarget"/> to apply to <see cref="AudioParameterState"/></param>
        public void UpdateParameterValue(AudioParameterTarget target)
        {
            // A positive duration tweens from the current value; zero or negative sets the value
            // at once.
            if (target.duration > 0f)
            {
                this.UpdateParameterValue(target.link, target.value, target.duration);
            }
            else
            {
                this.UpdateParameterValue(target.link, target.value);
            }
        }
        /// <summary>
        /// Cancels a running tween for the link first, because its update callback would otherwise
        /// overwrite the value set here.
        /// </summary>
        public void UpdateParameterValue(AudioParameterLink link, float value)
        {
            int tweenId;
            if (this.m_parameterValueTweenIds.TryGetValue(link, out tweenId) && tweenId != -1)
            {
                LeanTween.cancel(gameObject, tweenId);
            }
            this.m_parameterStates[link].value = value;
        }
        /// <summary>
        /// Replaces any running tween on this link with one from the current cached value to value
        /// over duration seconds; for example from 0 to 1 over 2 seconds, each update writes the
        /// tweened value into the state.
        /// </summary>
        public void UpdateParameterValue(AudioParameterLink link, float value, float duration)
        {
            float current = this.m_parameterStates[link].value;
            int tweenId;
            if (this.m_parameterValueTweenIds.TryGetValue(link, out tweenId) && tweenId != -1)
            {
                LeanTween.cancel(gameObject, tweenId);
            }
            tweenId = LeanTween.value(gameObject, current, value, duration)
                .setOnUpdate((float v) =>
                {
                    this.m_parameterStates[link].value = v;

                })
                .setOnComplete(() =>
                {
                    // -1 marks that no tween is active, so later calls skip the cancel.
                    this.m_parameterValueTweenIds[link] = -1;
                })
                .id;
            // Stored so a later call on the same link can cancel this tween.
            this.m_parameterValueTweenIds[link] = tweenId;
        }

        /// <summary>
        /// Add a <see cref="AudioTimelineController"/> to the dedicated register in order to be runnable when update method is called on this instance (allowing for better performance instead of calling it on a monobehaviour.update).
        /// </summary>
        public void RegisterAudioTimelineController(AudioTimelineController instance)
        {
            this.m_audioTimelineControllers.Add(instance);
        }
        /// <summary>
        /// Called from Update each frame; the count is read once before the loop and controllers
        /// that are not initialized are skipped.
        /// </summary>
        protected void RunAudioTimelineControllers()
        {
            int count = this.m_audioTimelineControllers.Count;
            for (int i = 0; i < count; i++)
            {
                AudioTimelineController instance = this.m_audioTimelineControllers[i];
                if (instance.initialized)
                {
                    instance.Run();
                }
            }
        }
        public void UnregisterAudioTimelineController(AudioTimelineController instance)
        {
            this.m_audioTimelineControllers.Remove(instance);
        }

        /// <summary>
        /// Returns the started instance, or null if the id is empty or no event is found; a
        /// one-shot instance is already released when returned.
        /// </summary>
        public EventInstance PlayAsset(string assetId, Transform origin = null, bool isOneShot = true)
        {
            if (!string.IsNullOrEmpty(assetId))
            {
                FMOD_StudioSystem system = FMOD_StudioSystem.instance;
                EventInstance instance = system.GetEvent(assetId);
                if (!object.ReferenceEquals(null, instance))
                {
                    this.PlayEvent(system, instance, origin, isOneShot);
                }
                else
                {
                    Debug.LogWarning("[AudioManager] Could not find FMODAsset with id:'" + assetId + "'.");
                }
                return instance;
            }
            return null;
        }

        public EventInstance PlayAsset(FMODAsset asset, Transform origin = null, bool isOneShot = true)
        {
            if (!object.ReferenceEquals(null, asset))
            {
                FMOD_StudioSystem system = FMOD_StudioSystem.instance;
                EventInstance instance = system.GetEvent(asset);
                if (!object.ReferenceEquals(null, instance))
                {
                    this.PlayEvent(system, instance, origin, isOneShot);
                }
                else
                {
                    Debug.LogWarning("[AudioManager] Could not find '" + asset.path + "' FMODAsset.");
                }
                return instance;
            }
            return null;
        }

        /// <summary>
        /// Builds the path "snapshot:/" + name and starts the snapshot without positioning it; the
        /// returned instance stays alive until passed to StopSnapshot.
        /// </summary>
        public EventInstance PlaySnapshot(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string path = "snapshot:/" + name;
                FMOD_StudioSystem system = FMOD_StudioSystem.instance;
                EventInstance instance = system.GetEvent(path);
                if (!object.ReferenceEquals(null, instance))
                {
                    RESULT rslt = instance.start();
                    return instance;
                }
                else
                {
                    Debug.LogWarning("[AudioManager] Could not find snapshot '" + path + "'.");
                }
            }
            return null;
        }

        public void StopSnapshot(EventInstance instance)
        {
            if (!object.ReferenceEquals(null, instance))
            {
                // Fades out then releases the handle; FMOD frees a released instance once it has
                // stopped.
                instance.stop(STOP_MODE.ALLOWFADEOUT);
                instance.release();
            }
        }

        /// <summary>
        /// Stops and releases every live instance of the named snapshot and returns how many there
        /// were; an empty name or unknown path gives 0.
        /// </summary>
        public int StopAllSnapshots(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string path = "snapshot:/" + name;
                FMOD_StudioSystem system = FMOD_StudioSystem.instance;
                RESULT rslt;
                EventDescription description;
                rslt = system.System.getEvent(path, out description);
                if (rslt == RESULT.OK)
                {
                    int count;
                    rslt = description.getInstanceCount(out count);
                    if (count > 0)
                    {
                        EventInstance[] instances;
                        rslt = description.getInstanceList(out instances);
                        for (int i = 0; i < count; i++)
                        {
                            this.StopSnapshot(instances[i]);
                        }
                    }
                    return count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Without an origin the event is placed at listener 0, so it plays as if at the listener;
        /// with one it is placed at the transform's position. A one-shot instance is released right
        /// after start, so FMOD frees it when it stops and the caller must not use the handle
        /// afterwards.
        /// </summary>
        protected void PlayEvent(FMOD_StudioSystem system, EventInstance instance, Transform origin, bool oneShot)
        {
            ATTRIBUTES_3D attribs = default(ATTRIBUTES_3D);
            if (object.ReferenceEquals(null, origin))
            {
                // '2D'
                RESULT rslt = system.System.getListenerAttributes(0, ref attribs);
                if (rslt == RESULT.OK)
                {
                    instance.set3DAttributes(attribs);
                }
            }
            else
            {
                // '3D'
                attribs = UnityUtil.to3DAttributes(origin.position);
                instance.set3DAttributes(attribs);
            }
            RESULT res = instance.start();
            if (oneShot)
            {
                instance.release();
            }
        }

        /// <summary>
        /// Reads and writes the master channel group volume; reads give 1 when the group is
        /// missing, and a write is then ignored.
        /// </summary>
        public float masterVolume
        {
            get
            {
                float vol = 1f;
                if (null != this.m_masterChannelGroup)
                {
                    RESULT rslt = m_masterChannelGroup.getVolume(out vol);
                }
                return vol;
            }
            set
            {
                if (null != this.m_masterChannelGroup)
                {
                    RESULT rslt = m_masterChannelGroup.setVolume(value);
                }
            }
        }

        /// <summary>
        /// Fader level of the music bus; reads give 1 while the bus is null, and writes are then
        /// ignored.
        /// </summary>
        public float musicVolume
        {
            get
            {
                float vol = 1f;
                if (null != this.m_musicBus)
                {
                    RESULT rslt = m_musicBus.getFaderLevel(out vol);
                }
                return vol;
            }
            set
            {
                if (null != this.m_musicBus)
                {
                    RESULT rslt = m_musicBus.setFaderLevel(value);
                }
            }
        }

        /// <summary>
        /// Fader level of the sound design bus, with the same fallback of 1 while the bus is null.
        /// </summary>
        public float soundVolume
        {
            get
            {
                float vol = 1f;
                if (null != this.m_soundDesignBus)
                {
                    RESULT rslt = m_soundDesignBus.getFaderLevel(out vol);
                }
                return vol;
            }
            set
            {
                if (null != this.m_soundDesignBus)
                {
                    RESULT rslt = m_soundDesignBus.setFaderLevel(value);
                }
            }
        }

        public bool muteWhenInactive
        {
            get
            {
                return this.m_muteWhenInactive;
            }
            set
            {
                this.m_muteWhenInactive = value;
            }
        }

        /// <summary>
        /// The flag is stored even when the channel group is missing, so reading it always returns
        /// the last value set.
        /// </summary>
        public bool muted
        {
            get
            {
                return this.m_muted;
            }
            set
            {
                if (!object.ReferenceEquals(null, this.m_masterChannelGroup))
                {
                    this.m_masterChannelGroup.setMute(value);
                }
                this.m_muted = value;
            }
        }
    }
}
