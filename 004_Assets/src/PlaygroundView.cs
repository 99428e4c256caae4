/*
 * Builds and runs the battle scene's visual setup. A LoadParameters object is filled with gods,
 * environment names, customisations and a background name. Its Load coroutine then pulls
 * environment definitions, god view prefabs, cosmetics and emotes out of asset bundles into its
 * own fields. Initialize takes those finished parameters, builds the background and passes the
 * same object to the Board for environment, piles and god views. Awake registers this view as
 * OmgMain.Playground and subscribes to quality changes, and OnDestroy undoes both and unloads the
 * parameters. Afterwards the intro animation, world-position lookups, highlights and spawn-area
 * growth go through the Board, IsoWorld and the animator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using static Pelnerix.OMG.Games.Common;
using Assets.Code.Game.Datas;
using Customisation = Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using JetBrains.Annotations;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

[ExecuteInEditMode]
public class PlaygroundView : MonoBehaviour {
  #region LoadParameters Class

  /// <summary>
  /// Match setup: the serialized fields are inputs set by the caller, and the unserialized ones are
  /// outputs that only Load fills and that are read back through getter-only properties.
  /// </summary>
  [Serializable]
  public class LoadParameters {
    [SerializeField]
    protected com.pelnerix.omg.data.God m_allyGod;

    [SerializeField]
    protected string m_allyEnvironmentName;

    [SerializeField]
    protected Fighter.Customisation m_playerCustomisation;

    [SerializeField]
    protected com.pelnerix.omg.data.God m_opponentGod;

    [SerializeField]
    protected string m_opponentEnvironmentName;

    [SerializeField]
    protected Fighter.Customisation m_opponentCustomisation;

    [SerializeField]
    protected string m_backgroundName;

    // load by this class
    protected EnvironmentDefinition m_allyEnvironmentDefinition;

    protected EnvironmentDefinition m_opponentEnvironmentDefinition;

    protected EnvironmentBackgroundDefinition m_backgroundDefinition;

    protected GodView m_allyGodView;

    protected GodView m_opponentGodView;

    protected CardBackAsset m_allyCardback;

    protected CardBackAsset m_opponentCardback;

    protected Emote[] m_allyEmotes;

    protected Emote[] m_opponentEmotes;

    protected Sprite m_allyPedestal;

    protected Sprite m_opponentPedestal;

    protected Sprite m_allyTrophy;

    protected Sprite m_opponentTrophy;

    protected string m_allyTrophyText;

    protected string m_opponentTrophyText;

    public com.pelnerix.omg.data.God allyGod {
      get { return m_allyGod; }
      set { m_allyGod = value; }
    }

    public string allyEnvironmentName {
      get { return m_allyEnvironmentName; }
      set { m_allyEnvironmentName = value; }
    }

    public Fighter.Customisation playerCustomisation {
      set { m_playerCustomisation = value; }
      get { return m_playerCustomisation; }
    }

    public com.pelnerix.omg.data.God opponentGod {
      get { return m_opponentGod; }
      set { m_opponentGod = value; }
    }

    public string opponentEnvironmentName {
      get { return m_opponentEnvironmentName; }
      set { m_opponentEnvironmentName = value; }
    }

    public Fighter.Customisation opponentCustomisation {
      set { m_opponentCustomisation = value; }
      get { return m_opponentCustomisation; }
    }

    public string backgroundName {
      get { return m_backgroundName; }
      set { m_backgroundName = value; }
    }

    public EnvironmentDefinition allyEnvironmentDefinition {
      get { return m_allyEnvironmentDefinition; }
    }

    public EnvironmentDefinition opponentEnvironmentDefinition {
      get { return m_opponentEnvironmentDefinition; }
    }

    public EnvironmentBackgroundDefinition backgroundDefinition {
      get { return m_backgroundDefinition; }
    }

    public GodView allyGodView {
      get { return m_allyGodView; }
    }

    public GodView opponentGodView {
      get { return m_opponentGodView; }
    }

    public CardBackAsset allyCardback {
      get { return m_allyCardback; }
    }

    public CardBackAsset opponentCardback {
      get { return m_opponentCardback; }
    }

    public Emote[] allyEmotes {
      get { return m_allyEmotes; }
    }

    public Emote[] opponentEmotes {
      get { return m_opponentEmotes; }
    }

    public Sprite allyPedestal {
      get { return m_allyPedestal; }
    }

    public Sprite opponentPedestal {
      get { return m_opponentPedestal; }
    }

    public Sprite allyTrophy {
      get { return m_allyTrophy; }
    }

    public Sprite opponentTrophy {
      get { return m_opponentTrophy; }
    }

    public string allyTrophyText {
      get { return m_allyTrophyText; }
    }

    public string opponentTrophyText {
      get { return m_opponentTrophyText; }
    }

    /// <summary>
    /// Coroutine that has to run to completion before the object is given to Initialize. Each
    /// bundle is loaded, its asset is taken, and the bundle is released before the next one, so
    /// only the asset references stay in the fields. The polling loops wait one frame per pass
    /// until an operation reports isDone.
    /// </summary>
    public IEnumerator Load() {
      // God names are taken from ToString and used to build asset paths: a god whose name is N
      // gives "N.prefab", or "N_Low.prefab" on LowMobile.
      string alliedGodName = m_allyGod.ToString();
      string opponentGodName = m_opponentGod.ToString();

      // This call is yielded directly so the customisations bundle is loaded before the pedestal,
      // trophy and emote loads below, which all read from "customisations". It stays loaded until
      // the last line of Load.
      yield return AssetBundleManager.LoadAssetBundle("customisations", true);

      string allyEnvironmentBundleName = AssetBundleUtility.GetEnvironmentBundleName(m_allyEnvironmentName);
      AssetBundleLoadOperation allyAssetBundleLoadOp = AssetBundleManager.LoadAssetBundle(allyEnvironmentBundleName, true);

      while (!allyAssetBundleLoadOp.isDone) {
        yield return null;
      }

      AssetBundleLoadAssetOperation allyDefinitionLoadOp =
        AssetBundleManager.LoadAsset<EnvironmentDefinition>(allyEnvironmentBundleName, m_allyEnvironmentName + ".asset");

      while (!allyDefinitionLoadOp.isDone) {
        yield return null;
      }

      // The environment bundle is released right after the definition is read, so the definition
      // reference is all that is kept.
      m_allyEnvironmentDefinition = allyDefinitionLoadOp.GetAsset<EnvironmentDefinition>();
      AssetBundleManager.UnloadAssetBundle(allyEnvironmentBundleName, false, true);

      // With the mobile UI on, no god view is loaded and m_allyGodView keeps its previous value,
      // which is null on a first load or after Unload.
      if (!PlayerPreferences.UseMobileUI) {
        string allyGodViewBundleName = AssetBundleUtility.GetGodAssetsBundleName(m_allyGod);
        AssetBundleLoadOperation allyGodViewBundleLoadOp = AssetBundleManager.LoadAssetBundle(allyGodViewBundleName, true);

        while (!allyGodViewBundleLoadOp.isDone) {
          yield return null;
        }

        string path = PlayerPreferences.LowMobile ? string.Format("{0}_Low.prefab", alliedGodName)
                                                      : string.Format("{0}.prefab", alliedGodName);
        AssetBundleLoadAssetOperation allyGodViewLoadOp = AssetBundleManager.LoadAsset<GameObject>(allyGodViewBundleName, path);

        while (!allyGodViewLoadOp.isDone) {
          yield return null;
        }

        // A failed load is only logged and loading goes on.
        if (!string.IsNullOrEmpty(allyGodViewLoadOp.error)) {
          Debug.LogError(allyGodViewLoadOp.error);
        }

        GameObject allyGodPrefab = allyGodViewLoadOp.GetAsset<GameObject>();
        // The GodView component comes from the prefab asset itself, and no instance is created
        // here.
        m_allyGodView = allyGodPrefab.GetComponent<GodView>();

        // On LowMobile a preview sprite "GodNAlly_preview.tga" from the same god bundle is set on
        // the view. The second argument is true here and false on the opponent side.
        if (PlayerPreferences.LowMobile) {
          path = string.Format("God{0}Ally_preview.tga", alliedGodName);
          allyGodViewLoadOp = AssetBundleManager.LoadAsset<Sprite>(allyGodViewBundleName, path);

          while (!allyGodViewLoadOp.isDone) {
            yield return null;
          }

          if (!string.IsNullOrEmpty(allyGodViewLoadOp.error)) {
            Debug.LogError(allyGodViewLoadOp.error);
          }

          m_allyGodView.SetSprite(allyGodViewLoadOp.GetAsset<Sprite>(), true);
        }

        AssetBundleManager.UnloadAssetBundle(allyGodViewBundleName, false, true);
      }

      // A null customisation clears every ally cosmetic in the else branch. Otherwise each
      // cosmetic falls back to null, and the trophy text to empty, when its entry, its sprite path
      // or its load operation is null.
      if (m_playerCustomisation != null) {
        m_allyCardback = m_playerCustomisation.cardBack;
        Customisation.PedestalCustomisation pedestal = m_playerCustomisation.pedestal;

        if (null != pedestal && pedestal.spritePath != null) {
          AssetBundleLoadAssetOperation assetLoadOp = pedestal.spritePath.Load("customisations");

          if (assetLoadOp != null) {
            while (!assetLoadOp.isDone) {
              yield return null;
            }

            m_allyPedestal = assetLoadOp.GetAsset<Sprite>();
          } else {
            m_allyPedestal = null;
          }
        } else {
          m_allyPedestal = null;
        }

        Customisation.TrophyCustomisation trophy = m_playerCustomisation.trophy;

        if (null != trophy && trophy.spritePath != null) {
          AssetBundleLoadAssetOperation assetLoadOp = trophy.spritePath.Load("customisations");

          if (assetLoadOp != null) {
            while (!assetLoadOp.isDone) {
              yield return null;
            }

            m_allyTrophy = assetLoadOp.GetAsset<Sprite>();
            // Trophy text is only filled when the trophy sprite load actually started, so a sprite
            // and its text are set or cleared together.
            m_allyTrophyText = trophy.GetDisplayText(null);
          } else {
            m_allyTrophy = null;
            m_allyTrophyText = string.Empty;
          }
        } else {
          m_allyTrophy = null;
          m_allyTrophyText = string.Empty;
        }

        var emotes = new List<Emote>();

        // Checks emote slots 0 to 3 inclusive. Empty slots and loads that fail to start are
        // skipped without leaving a gap. For example, with only slots 0 and 2 filled, the array
        // holds two emotes in slot order.
        for (int i = 0; i <= 3; i++) {
          Customisation.ChatEmoteCustomisation emoteCustom = m_playerCustomisation.GetChatEmoteCustom(i);

          if (emoteCustom == null || emoteCustom.emotePrefab == null) {
            continue;
          }

          AssetBundleLoadAssetOperation assetLoadOp = emoteCustom.emotePrefab.Load("customisations");

          if (assetLoadOp == null) {
            continue;
          }

          while (!assetLoadOp.isDone) {
            yield return null;
          }

          GameObject prefab = assetLoadOp.GetAsset<GameObject>();
          // Unlike god views, emotes are instantiated as scene objects here and set up with the
          // slot's animation name.
          Emote emote = Instantiate<GameObject>(prefab).GetComponent<Emote>();
          emote.Init(emoteCustom.animationName);
          emotes.Add(emote);
        }

        m_allyEmotes = emotes.ToArray();
      } else {
        m_allyCardback = null;
        m_allyPedestal = null;
        m_allyTrophy = null;
        m_allyEmotes = null;
        m_allyTrophyText = string.Empty;
      }

      // The opponent side is loaded separately only when the two gods differ. With the same god,
      // the ally's environment definition and god view are reused, and m_opponentEnvironmentName
      // is not read. The cardback copied in the else branch is overwritten by the customisation
      // block below in both of its branches.
      if (m_opponentGod != m_allyGod) {
        var opponentEnvironmentBundleName = AssetBundleUtility.GetEnvironmentBundleName(m_opponentEnvironmentName);
        AssetBundleLoadOperation opponentAssetBundleLoadOp = AssetBundleManager.LoadAssetBundle(opponentEnvironmentBundleName, true);

        while (!opponentAssetBundleLoadOp.isDone) {
          yield return null;
        }

        AssetBundleLoadAssetOperation opponentDefinitionLoadOp =
          AssetBundleManager.LoadAsset<EnvironmentDefinition>(opponentEnvironmentBundleName, m_opponentEnvironmentName + ".asset");

        while (!opponentDefinitionLoadOp.isDone) {
          yield return null;
        }

        m_opponentEnvironmentDefinition = opponentDefinitionLoadOp.GetAsset<EnvironmentDefinition>();
        AssetBundleManager.UnloadAssetBundle(opponentEnvironmentBundleName, false, true);

        if (!PlayerPreferences.UseMobileUI) {
          var opponentGodViewBundleName = AssetBundleUtility.GetGodAssetsBundleName(m_opponentGod);
          AssetBundleLoadOperation opponentGodViewBundleLoadOp = AssetBundleManager.LoadAssetBundle(opponentGodViewBundleName, true);

          while (!opponentGodViewBundleLoadOp.isDone) {
            yield return null;
          }

          // Same naming as the ally side: N gives "N_Low.prefab" on LowMobile and "N.prefab"
          // otherwise.
          string path = PlayerPreferences.LowMobile
                          ? string.Format("{0}_Low.prefab", opponentGodName)
                          : string.Format("{0}.prefab", opponentGodName);
          AssetBundleLoadAssetOperation opponentGodViewLoadOp = AssetBundleManager.LoadAsset<GameObject>(opponentGodViewBundleName, path);

          while (!opponentGodViewLoadOp.isDone) {
            yield return null;
          }

          GameObject opponentGodPrefab = opponentGodViewLoadOp.GetAsset<GameObject>();
          m_opponentGodView = opponentGodPrefab.GetComponent<GodView>();

          if (PlayerPreferences.LowMobile) {
            // The opponent preview is "GodNOpponent_preview.tga", set with false as the second
            // argument.
            path = string.Format("God{0}Opponent_preview.tga", opponentGodName);
            opponentGodViewLoadOp = AssetBundleManager.LoadAsset<Sprite>(opponentGodViewBundleName, path);

            while (!opponentGodViewLoadOp.isDone) {
              yield return null;
            }

            m_opponentGodView.SetSprite(opponentGodViewLoadOp.GetAsset<Sprite>(), false);
          }

          AssetBundleManager.UnloadAssetBundle(opponentGodViewBundleName, false, true);
        }
      } else {
        m_opponentEnvironmentDefinition = m_allyEnvironmentDefinition;
        m_opponentGodView = m_allyGodView;
        m_opponentCardback = m_allyCardback;
      }

      // Follows the same null fallbacks and four-slot emote rule as the ally block.
      if (m_opponentCustomisation != null) {
        m_opponentCardback = m_opponentCustomisation.cardBack;
        Customisation.PedestalCustomisation pedestal = m_opponentCustomisation.pedestal;

        if (null != pedestal && pedestal.spritePath != null) {
          AssetBundleLoadAssetOperation assetLoadOp = pedestal.spritePath.Load("customisations");

          if (assetLoadOp != null) {
            while (!assetLoadOp.isDone) {
              yield return null;
            }

            m_opponentPedestal = assetLoadOp.GetAsset<Sprite>();
          } else {
            m_opponentPedestal = null;
          }
        } else {
          m_opponentPedestal = null;
        }

        Customisation.TrophyCustomisation trophy = m_opponentCustomisation.trophy;

        if (null != trophy && trophy.spritePath != null) {
          AssetBundleLoadAssetOperation assetLoadOp = trophy.spritePath.Load("customisations");

          if (assetLoadOp != null) {
            while (!assetLoadOp.isDone) {
              yield return null;
            }

            m_opponentTrophy = assetLoadOp.GetAsset<Sprite>();
            m_opponentTrophyText = trophy.GetDisplayText(null);
          } else {
            m_opponentTrophy = null;
            m_opponentTrophyText = string.Empty;
          }
        } else {
          m_opponentTrophy = null;
          m_opponentTrophyText = string.Empty;
        }

        var emotes = new List<Emote>();

        for (int i = 0; i <= 3; i++) {
          Customisation.ChatEmoteCustomisation emoteCustom = m_opponentCustomisation.GetChatEmoteCustom(i);

          if (emoteCustom == null || emoteCustom.emotePrefab == null) {
            continue;
          }

          AssetBundleLoadAssetOperation assetLoadOp = emoteCustom.emotePrefab.Load("customisations");

          if (assetLoadOp == null) {
            continue;
          }

          while (!assetLoadOp.isDone) {
            yield return null;
          }

          GameObject prefab = assetLoadOp.GetAsset<GameObject>();
          Emote emote = Instantiate<GameObject>(prefab).GetComponent<Emote>();
          emote.Init(emoteCustom.animationName);
          emotes.Add(emote);
        }

        m_opponentEmotes = emotes.ToArray();
      } else {
        m_opponentCardback = null;
        m_opponentPedestal = null;
        m_opponentEmotes = null;
        m_opponentTrophy = null;
        m_opponentTrophyText = string.Empty;
      }

      // The background definition uses the environment bundle naming for backgroundName and loads
      // after both sides. The customisations bundle is released last because every cosmetic load
      // above used it.
      var backgroundBundleName = AssetBundleUtility.GetEnvironmentBundleName(backgroundName);
      AssetBundleLoadOperation backgroundAssetBundleLoadOp = AssetBundleManager.LoadAssetBundle(backgroundBundleName, true);

      while (!backgroundAssetBundleLoadOp.isDone) {
        yield return null;
      }

      AssetBundleLoadAssetOperation backgroundDefinitionLoadOp =
        AssetBundleManager.LoadAsset<EnvironmentBackgroundDefinition>(backgroundBundleName, backgroundName + ".asset");

      while (!backgroundDefinitionLoadOp.isDone) {
        yield return null;
      }

      m_backgroundDefinition = backgroundDefinitionLoadOp.GetAsset<EnvironmentBackgroundDefinition>();
      AssetBundleManager.UnloadAssetBundle(backgroundBundleName, false, true);

      AssetBundleManager.UnloadAssetBundle("customisations", false, true);
    }

    /// <summary>
    /// Clears only the definitions, god views and cardbacks; pedestal and trophy sprites, trophy
    /// texts and emote arrays keep their references.
    /// </summary>
    public void Unload() {
      m_backgroundDefinition = null;
      m_allyEnvironmentDefinition = null;
      m_opponentEnvironmentDefinition = null;
      m_allyGodView = null;
      m_opponentGodView = null;
      m_allyCardback = null;
      m_opponentCardback = null;
    }
  }

  #endregion

  #region Default Unity methods

  /// <summary>
  /// Registers this view as the global playground and starts the animator's lowQualitySettings flag
  /// at the current setting before any quality change can arrive.
  /// </summary>
  protected void Awake() {
    OmgMain.Playground = this;
    m_animator.SetBool("lowQualitySettings", PlayerPreferences.IsQualityLow);
    PlayerPreferences.OnQualitySettingsChanged += OnQualitySettingsChanged;
  }

  private void OnDestroy() {
    // m_loadInfo stays null until Initialize has run.
    if (m_loadInfo != null) {
      m_loadInfo.Unload();
    }

    OmgMain.Playground = null;
    PlayerPreferences.OnQualitySettingsChanged -= OnQualitySettingsChanged;
  }

  /// <summary>
  /// Called after the animator applies animated properties. m_backgroundShaderIntensity is a hidden
  /// field driven by animation, and copying it here lets the animation control the background
  /// shader.
  /// </summary>
  protected void OnDidApplyAnimationProperties() {
    if (m_background.IsNotNull()) {
      m_background.ShaderIntensity = m_backgroundShaderIntensity;
    }
  }

  #endregion

  #region Public properties

  public Board Board {
    get { return m_board; }
  }

  public Transform InstantiationTransform {
    get { return m_instantiationTransform; }
  }

  public BackgroundView Background {
    get { return m_background; }
  }

  #endregion

  [SerializeField]
  protected Board m_board;

  [SerializeField]
  protected Animator m_animator;

  /// <summary>
  /// Parent under which the instantiated background view is placed.
  /// </summary>
  [SerializeField]
  [Header("Transforms")]
  protected Transform m_backgroundTransform;

  [SerializeField]
  protected Transform m_instantiationTransform;

  /// <summary>
  /// Added to the active iso transform's z when Initialize places m_instantiationTransform.
  /// </summary>
  [SerializeField]
  protected float m_instantiationTransformZOffset;

  /// <summary>
  /// Its colour comes from the background definition, and its parent object is destroyed when the
  /// intro ends.
  /// </summary>
  [SerializeField]
  [Header("Sprite References")]
  protected SpriteRenderer m_backgroundTransition;

  /// <summary>
  /// Animated value that OnDidApplyAnimationProperties and InitializeBackground push to the
  /// background's ShaderIntensity.
  /// </summary>
  [SerializeField] [HideInInspector]
  protected float m_backgroundShaderIntensity = 1.0f;

  /// <summary>
  /// Set by Initialize and read by OnDestroy and ExpandSpawnArea.
  /// </summary>
  protected LoadParameters m_loadInfo;

  protected BackgroundView m_background;

  protected bool m_initialized;

  /// <summary>
  /// The previous background is destroyed only while playing. In edit mode it is not destroyed, and
  /// its reference is replaced only if the new definition has a view.
  /// </summary>
  protected void InitializeBackground(EnvironmentBackgroundDefinition definition) {
    if (m_background.IsNotNull() && Application.isPlaying) {
      Destroy(m_background.gameObject);
      m_background = null;
    }

    if (null != definition) {
      // Without a BackgroundView no background is created, but the transition colour is still
      // applied.
      if (definition.BackgroundView) {
        m_background = Instantiate(definition.BackgroundView);
        m_background.transform.SetParent(m_backgroundTransform, false);
        m_background.UpdateMaterialList();
        m_background.ShaderIntensity = m_backgroundShaderIntensity;
      }

      SetBackgroundTransitionColor(definition.BackgroundTransitionColor);
    } else {
      // A null definition gives a white transition colour.
      SetBackgroundTransitionColor(Color.white);
    }
  }

  /// <summary>
  /// Reads the renderer's current property block first so other properties already in it are kept,
  /// then overrides "_Color" only for this renderer.
  /// </summary>
  protected void SetBackgroundTransitionColor(Color color) {
    MaterialPropertyBlock block = new MaterialPropertyBlock();
    m_backgroundTransition.GetPropertyBlock(block);
    block.SetColor("_Color", color);
    m_backgroundTransition.SetPropertyBlock(block);
  }

  #region Loading methods

  /// <summary>
  /// Needs parameters whose Load has finished. It builds the background, then the board
  /// environment, piles and god views, in that order. The instantiation transform is then moved to
  /// the active iso transform's position shifted on z; for example z 10 with offset -2 gives 8.
  /// </summary>
  public void Initialize(LoadParameters loadParameters) {
    m_loadInfo = loadParameters;

    InitializeBackground(loadParameters.backgroundDefinition);
    m_board.InitializeEnvironment(loadParameters);
    m_board.InitializePiles(loadParameters);
    m_board.InitializeGodViews(loadParameters);
    Vector3 position = IsoWorld.activeTransform.position;
    position.z += m_instantiationTransformZOffset;
    m_instantiationTransform.position = position;
    m_initialized = true;
  }

  #endregion

  #region Animations

  /// <summary>
  /// Waits a frame end, starts "Intro", then waits another frame end before checking animator layer
  /// 0. It then polls each frame until the static state is reached, "StaticVoid" under low quality
  /// and "Static" otherwise, and only then removes the intro objects. The target state is chosen
  /// once, before polling starts.
  /// </summary>
  public IEnumerator PlayIntroAnimation() {
    yield return new WaitForEndOfFrame();

    m_animator.Play("Intro");

    yield return new WaitForEndOfFrame();

    var staticStateHash = Animator.StringToHash(PlayerPreferences.IsQualityLow ? "StaticVoid" : "Static");

    while (true) {
      AnimatorStateInfo stateInfo = m_animator.GetCurrentAnimatorStateInfo(0);

      if (stateInfo.shortNameHash != staticStateHash) {
        yield return null;
      } else {
        break;
      }
    }

    DestroyBackgroundIntro();
  }

  /// <summary>
  /// Removes the intro objects and jumps straight to the same static state that PlayIntroAnimation
  /// waits for.
  /// </summary>
  public void SkipIntroAnimation() {
    DestroyBackgroundIntro();
    var hash = Animator.StringToHash(PlayerPreferences.IsQualityLow ? "StaticVoid" : "Static");
    m_animator.Play(hash);
  }

  #endregion

  #region Animation triggers

  protected void AnimationTrigger_PlayGodsIntroAnimation() {
    // God intro animations are not started on LowMobile.
    if (!PlayerPreferences.LowMobile) {
      m_board.AnimationTrigger_PlayGodsIntroAnimation();
    }
  }

  protected void AnimationTrigger_EndBoardCellsIntroAnimation() {
    m_board.AnimationTrigger_EndBoardCellsIntroAnimation();
  }

  #endregion

  #region Methods

  /// <summary>
  /// Destroys the transition renderer's parent, which also destroys the renderer, so
  /// SetBackgroundTransitionColor has to run before this.
  /// </summary>
  protected void DestroyBackgroundIntro() {
    Destroy(m_backgroundTransition.transform.parent.gameObject);
  }

  /// <summary>
  /// Keeps the animator flag in step with the setting. Switching to normal quality also jumps to
  /// "Static", while switching to low only sets the flag.
  /// </summary>
  protected void OnQualitySettingsChanged() {
    bool isLowQualityOn = PlayerPreferences.IsQualityLow;
    m_animator.SetBool("lowQualitySettings", isLowQualityOn);

    if (!isLowQualityOn) {
      int staticStateHash = Animator.StringToHash("Static");
      m_animator.Play(staticStateHash);
    }
  }

  /// <summary>
  /// Get the position in the world corresponding to a location
  /// </summary>
  /// <param name="location">The location</param>
  /// <returns>The position in the world</returns>
  public Vector3 GetWorldPosition(Location location) {
    switch (location.LocType) {
      case Location.Types.LocationType.CELL:
        // A cell's X and Y become iso x and y at z 0, then IsoWorld converts them to world space.
        Vector3 isoPos = new Vector3(location.Cell.X, location.Cell.Y, 0);
        return IsoWorld.IsoToWorld(isoPos);

      case Location.Types.LocationType.FIRST_PLAYER_GOD:
        // The first player's god resolves to player 0's avatar, the second player's to player 1's.
        return GetAvatar(0).transform.position;

      case Location.Types.LocationType.SECOND_PLAYER_GOD:
        return GetAvatar(1).transform.position;

      case Location.Types.LocationType.ROW:
        // A row sits in front of the column that
        // BoardHelper.GetInFrontOfDofusColumn(true) returns, with the row index as the iso y.
        Vector3 battlefieldIso = new Vector3(BoardHelper.GetInFrontOfDofusColumn(true), location.RowIndex, 0);
        return IsoWorld.IsoToWorld(battlefieldIso);

      case Location.Types.LocationType.COLUMN:
        // A column uses its index as iso x, with iso y and z at 0.
        Vector3 posIso = new Vector3(location.ColumnIndex, 0, 0);
        return IsoWorld.IsoToWorld(posIso);

      default:
        // Any other location type throws.
        throw new InvalidEnumArgumentException();
    }
  }

  public GodView GetAvatar(bool isMine) {
    return isMine ? m_board.AllyGodView : m_board.OpponentGodView;
  }

  public GodView GetAvatar(int playerIdx) {
    // The player index is mapped to a side through FightInfo, so index 0 is the ally only when
    // FightInfo says so.
    bool isMine = FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(playerIdx));
    return GetAvatar(isMine);
  }

  internal BoardGodView GetBoardGodView(int index) {
    // Uses the same index-to-side mapping as GetAvatar(int), but returns the board god views.
    bool isMine = FightSideExtension.IsMine(OmgMain.FightInfo.GetSide(index));
    return isMine ? m_board.AllyBoardGodView : m_board.OpponentBoardGodView;
  }

  public void DisplayTargetHighlights(Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>> highlights,
                                      Color highlightColor,
                                      Color disabledColor) {
    // An empty dictionary restores a white background tint. Any entry, even one holding an empty
    // sequence, dims the background with disabledColor. The board is updated whether or not a
    // background exists.
    var count = highlights.Count;

    if (m_background.IsNotNull()) {
      if (count == 0) {
        m_background.ColorModifier = Color.white;
      } else {
        m_background.ColorModifier = disabledColor;
      }
    }

    m_board.DisplayTargetHighlights(highlights, highlightColor, disabledColor);
  }

  public void ExpandSpawnArea(Fighter fighter, int spawnAreaSize) {
    // The object casts compare references and bypass any == overload on Fighter. Any fighter that
    // is not the allied one, null included, counts as the opponent. m_loadInfo is read here, so
    // Initialize must already have run.
    if ((object)fighter == (object)OmgMain.FightInfo.Allied) {
      m_board.ExpandSpawnAreaSize(FightSide.Allied, spawnAreaSize, m_loadInfo.allyEnvironmentDefinition);
    } else {
      m_board.ExpandSpawnAreaSize(FightSide.Opponent, spawnAreaSize, m_loadInfo.opponentEnvironmentDefinition);
    }
  }

  #endregion
}
