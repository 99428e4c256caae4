/*
 * Spawns an area effect on a board cell in response to a NewAOEEvent found in the sequence's
 * target-cell context. Run loads the card's AOE definition when not yet loaded, waits for its
 * audio bank if the audio manager is initialized, and optionally plays a spawn particle followed
 * by a delay. It then creates and initializes the AoE controller, waits for it to finish loading,
 * registers it on the board, and plays its spawn animation only if loading succeeded. Normal
 * execution follows the InstantiateFx setting, while reconnection always skips the particle and
 * its delay.
 */
using System.Collections;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using Assets.Code.Core.Graphics;
using UnityEngine;

[EditionName("Spawn AOE")]
public class InstructionSpawnAoe : BaseInstruction
{
    #region Protected Fields

    /// <summary>
    /// Hidden in the editor when InstantiateFx is false, like the other particle settings below.
    /// </summary>
    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    protected Vector3 m_defaulSpawnParticleOffset;
    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_defaultSpawnParticlePrefab;
    /// <summary>
    /// Evaluated only after the controller loads successfully, then played before returning to
    /// idle.
    /// </summary>
    protected DynamicString m_spawnAnimationName = new DynamicStringValue();
    protected bool m_instantiateFx = true;
    /// <summary>
    /// Used only when the definition's SpawnDelay is negative.
    /// </summary>
    [EditionHide("InstantiateFx", EditionHideComparator.EQUAL, 0)]
    protected DynamicFloat m_defaultWaitDelay = new DynamicFloatValue();

    #endregion Protected Fields

    #region Public Properties

    public DynamicString SpawnAnimationName
    {
        get { return m_spawnAnimationName; }
        set { m_spawnAnimationName = value; }
    }

    public bool InstantiateFx
    {
        get { return m_instantiateFx; }
        set { m_instantiateFx = value; }
    }

    public Vector3 DefaultSpawnParticleOffset
    {
        get { return m_defaulSpawnParticleOffset; }
        set { m_defaulSpawnParticleOffset = value; }
    }

    public string DefaultSpawnParticlePrefab
    {
        get { return m_defaultSpawnParticlePrefab; }
        set { m_defaultSpawnParticlePrefab = value; }
    }

    public DynamicFloat DefaultWaitDelay
    {
        get { return m_defaultWaitDelay; }
        set { m_defaultWaitDelay = value; }
    }

    #endregion Public Properties

    #region Public Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        yield return Run(sequence, m_instantiateFx);
    }

    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        // Reconnection rebuilds the area effect without its spawn particle or wait.
        yield return Run(sequence, false);
    }

    #endregion Public Methods

    #region Protected Methods

    protected IEnumerator Run(ScriptSequenceInstance sequence, bool instantiateFx)
    {
        IScriptContextWithTargetCell scriptContext = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        if (scriptContext == null)
        {
            Debug.LogWarning("InstructionSpawnAoe: Could not find a ScriptContextTargetCell context in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        // Any trigger other than NewAOEEvent ends the instruction with a warning, even when the
        // context exists.
        NewAOEEvent evt = scriptContext.trigger as NewAOEEvent;
        if (evt == null)
        {
            Debug.LogWarning("InstructionSpawnAoe: Context trigger is not a NewAOEEvent in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        Vector3 cell = scriptContext.targetedCell;

        GameSingleton gameSingleton = GameSingleton.Instance;

        // Get AOE assets
        TradingCardAsset tradingCard = gameSingleton.GetTradingCard((com.pelnerix.omg.data.TradingCardId)evt.TradingCardId);
        CardDataAsset cardDataAsset = tradingCard.CardDataAsset;
        AoeDefinition definition = cardDataAsset.AoeDefinition;
        if (null == definition)
        {
            // The definition is loaded lazily and read again from the asset once loading has
            // finished.
            yield return cardDataAsset.LoadModelDefinition();
            definition = cardDataAsset.AoeDefinition;
        }

        // Load audio bank
        var audioBankname = definition.AudioBankName;
        // An empty bank name skips audio loading; an uninitialized or missing audio manager skips
        // it as well.
        if (!string.IsNullOrEmpty(audioBankname))
        {
            var audioManager = OmgMain.AudioManager;
            if (null != audioManager && audioManager.initialized)
            {
                AudioManager.AsyncBankLoadOperation bankLoadOp = audioManager.LoadBank(Pelnerix.OMG.Audio.AudioConfiguration.Category.Aoe, audioBankname);
                while (!bankLoadOp.isDone)
                {
                    yield return null;
                }
            }
        }

        // Instantiate spawn prefab
        if (instantiateFx)
        {
            GameObject prefab = null;

            // The definition's own particle wins; the default prefab is used only when
            // UseDefaultParticle is set, otherwise no particle is spawned and no delay applies.
            if (null != definition.SpawnParticle)
            {
                prefab = definition.SpawnParticle;
            }
            else if (definition.UseDefaultParticle)
            {
                prefab = sequence.data.GetPrefab(m_defaultSpawnParticlePrefab);
            }
            
            if (null != prefab)
            {
                InstructionPrefabInBoard.Instantiate(
                    prefab,
                    cell.ToCoords(),
                    m_defaulSpawnParticleOffset,
                    null
                );

                // A SpawnDelay of zero or more is always awaited, even 0, while a negative value
                // falls back to the default delay, which is awaited only when positive.
                if (definition.SpawnDelay >= 0)
                {
                    yield return new WaitForSeconds(definition.SpawnDelay);
                }
                else
                {
                    float spawnDelay = m_defaultWaitDelay.GetValue(sequence);
                    if (spawnDelay > 0)
                    {
                        yield return new WaitForSeconds(spawnDelay);
                    }
                }
            }
        }

        // Instantiate AOE controller
        bool mine = OmgMain.FightInfo.GetSide(evt.OwnerFighter).IsMine();

        CardInstance cardInstance = new CardInstance((CardInstanceId)evt.CardInstanceId, tradingCard);
        AoeController controller = gameSingleton.CreateAoe(cell, definition.PrefabType);
        // The controller is named after the fight object identifier carried by the event.
        controller.name = evt.ConcernedFightObject.ToString();
        controller.Initialize(evt.ConcernedFightObject, mine, cardInstance);
        // Yields each frame until initialization leaves the Loading state.
        while (controller.initializationState == AoeController.InitilizationState.Loading)
        {
            yield return null;
        }
        // Added to the board whatever state loading ended in; only the highlight refresh and
        // animation depend on a successful load.
        OmgMain.Playground.Board.AddAoe(controller);

        // Play spawn animation
        if (controller.initializationState == AoeController.InitilizationState.Loaded)
        {
            // Target highlights are refreshed so they take the newly added area effect into
            // account.
            OmgMain.MatchTooltipFactory.RefreshTargetHighlights();

            string animationName = m_spawnAnimationName.GetValue(sequence);
            AnimatedObjectUtility.PlayAnimAndGotoIdle(controller, animationName);
        }
    }

    #endregion Protected Methods
}
