/*
 * Moves card views between key locations of the game UI by playing authored movements step by step
 * as coroutines, and keeps the player and opponent hand views in step with each move.
 * StartMoveCard, ExecuteMoveCard and ExecuteMoveCards start Execute. Execute waits for any earlier
 * movement of the same card, then reparents the card at each step and resolves the step's start
 * and end poses from reference transforms, hand layouts or board targets. It samples the step,
 * then runs the listeners and end-of-step events registered for it. OnEnable must run first, since
 * it builds the reference location map and the hand wrappers that every later call reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Core;
using com.pelnerix.omg.data;
using UnityEngine;

[ExecuteInEditMode]
public partial class CardAnimationController : MonoBehaviour
{
    [SerializeField] CardAnimationEditContainer _animationCardContainer;
    [HideInInspector] public bool autoSave;

    [SerializeField] GameObject _playerHand;

    [SerializeField] GameObject _opponentHand;

    [SerializeField] CardAnimationAudio m_cardAudio;

    [SerializeField] bool m_logAnimationCalls;

    /// <summary>
    /// Filled in OnEnable from every CardKeyLocationBehaviour under this object's parent, and null
    /// until then.
    /// </summary>
    Dictionary<CardKeyLocation, Transform> m_referenceLocation;

    /// <summary>
    /// Ids of cards whose Execute is running; a second movement of the same card waits in Execute
    /// until its id is removed here.
    /// </summary>
    readonly HashSet<CardInstanceId> m_currentlyAnimated = new HashSet<CardInstanceId>();

    PlayerHandView _playerHandView;
    PlayerHandView _opponentHandView;

    /// <summary>
    /// End-of-step events keyed by a step's start and end key locations; Tuple compares both items,
    /// so equal pairs created separately find the same list.
    /// </summary>
    readonly Dictionary<Tuple<CardKeyLocation, CardKeyLocation>, List<Func<CardView, IEnumerator>>> _events =
        new Dictionary<Tuple<CardKeyLocation, CardKeyLocation>, List<Func<CardView, IEnumerator>>>();

    /// <summary>
    /// Step listeners keyed by card locations, step index and context; Dispatch only reads the
    /// entry whose four parts all match.
    /// </summary>
    readonly Dictionary<ListenerKey, ListenerValueList> _movementListeners =
        new Dictionary<ListenerKey, ListenerValueList>();

    /// <summary>
    /// Falls back to the ScreenCenter reference for a location with no marker; the dictionary
    /// indexer throws if ScreenCenter has none either.
    /// </summary>
    public Transform GetReferenceLocation(CardKeyLocation location)
    {
        Transform canonical;
        if (m_referenceLocation.TryGetValue(location, out canonical)) return canonical;
        // Fallback, even if it is likely to have weird results
        return m_referenceLocation[CardKeyLocation.ScreenCenter];
    }

    void OnEnable()
    {
        // ToDictionary throws on two markers with the same key, so each key location may appear
        // only once under the parent.
        m_referenceLocation = transform.parent.GetComponentsInChildren<CardKeyLocationBehaviour>()
            .ToDictionary(keyLocation => keyLocation.Key, keyLocation => keyLocation.transform);
        _animationCardContainer.ResetTransform();

        // Hands not set in the inspector are taken from the front game UI, which must exist by the
        // time this component is enabled.
        if (_playerHand == null) _playerHand = OmgMain.FrontGameUI.PlayerHandView.gameObject;
        if (_opponentHand == null) _opponentHand = OmgMain.FrontGameUI.OpponentHandView.gameObject;
        _playerHandView = new PlayerHandView(_playerHand);
        _opponentHandView = new PlayerHandView(_opponentHand);
    }

    /// <summary>
    /// Several actions may share one key; they are kept in one list and all run when that step is
    /// dispatched.
    /// </summary>
    public void AddListener(CardLocation from, CardLocation to, int stepIndex, Func<CardView, IEnumerator> action, string context)
    {
        var key = new ListenerKey(from, to, stepIndex, context);
        ListenerValueList actions;

        if (!_movementListeners.TryGetValue(key, out actions))
        {
            actions = new ListenerValueList();
            _movementListeners.Add(key, actions);
        }

        actions.Add(action);
    }

    public void RemoveListener(CardLocation from, CardLocation to, int stepIndex, Func<CardView, IEnumerator> action, string context)
    {
        var key = new ListenerKey(from, to, stepIndex, context);
        // Removes the key together with every action stored under it, whatever action is passed.
        _movementListeners.Remove(key);
    }

    IEnumerator Dispatch(CardLocation from, CardLocation to, int stepIndex, CardView cardview, string context = "")
    {
        var key = new ListenerKey(from, to, stepIndex, context);
        ListenerValueList actions;

        if (_movementListeners.TryGetValue(key, out actions))
        {
            // With a single action its coroutine runs inline inside this one; with no entry for
            // the key, Dispatch ends at once.
            if (actions.Count == 1)
            {
                var co = actions[0](cardview);
                if (co != null) yield return co;
            }
            else
            {
                // With several actions each non-null coroutine is started on its own and counted
                // in the list's coroutineCount, and this coroutine then yields frame by frame
                // until every one has decremented it, so they run side by side but all finish
                // before the step goes on.
                foreach (var action in actions)
                {
                    var co = action(cardview);
                    if (co != null)
                    {
                        actions.coroutineCount++;
                        StartCoroutine(ExecuteListenerAction(actions, co));
                    }
                }

                while (actions.coroutineCount > 0) yield return null;
            }
        }
    }

    /// <summary>
    /// Decrements the shared count only after the wrapped coroutine has finished, which is what the
    /// wait loop in Dispatch polls.
    /// </summary>
    IEnumerator ExecuteListenerAction(ListenerValueList actions, IEnumerator action)
    {
        yield return StartCoroutine(action);
        actions.coroutineCount--;
    }

    /// <summary>
    /// The same function may be added twice and will then run twice at the end of the step.
    /// </summary>
    public void AddEventAtEndOfStep(CardKeyLocation startStep, CardKeyLocation endStep, Func<CardView, IEnumerator> f)
    {
        var key = Tuple.Create(startStep, endStep);
        List<Func<CardView, IEnumerator>> value;
        if (!_events.TryGetValue(key, out value))
        {
            value = new List<Func<CardView, IEnumerator>>();
            _events.Add(key, value);
        }

        value.Add(f);
    }

    /// <summary>
    /// List.Remove drops only the first matching entry, and an emptied list stays in the
    /// dictionary.
    /// </summary>
    public void RemoveEventAtEndOfStep(CardKeyLocation startStep, CardKeyLocation endStep, Func<CardView, IEnumerator> f)
    {
        var key = Tuple.Create(startStep, endStep);
        List<Func<CardView, IEnumerator>> value;
        if (_events.TryGetValue(key, out value))
        {
            value.Remove(f);
        }
    }

    public Coroutine StartMoveCard(CardAnimationParameter parameters)
    {
        return StartCoroutine(ExecuteMoveCard(parameters));
    }

    /// <summary>
    /// Starts every movement at once and waits for the longest blocking duration among the animated
    /// ones, not for the movements to end. Example: blocking durations 0.4 and 0.7 give one wait of
    /// 0.7 s; with nothing animated, duration stays -1 and there is no wait.
    /// </summary>
    public IEnumerator ExecuteMoveCards(IEnumerable<CardAnimationParameter> parameters)
    {
        var duration = -1f;

        foreach (var parameter in parameters)
        {
            var execute = Execute(parameter);
            StartCoroutine(execute.SafeExecute());

            if (parameter.DoAnimation && parameter.Movement.BlockingDuration > duration)
            {
                duration = parameter.Movement.BlockingDuration;
            }
        }

        if (duration > 0.0f)
        {
            yield return new WaitForSeconds(duration);
        }
    }

    /// <summary>
    /// Waits only for the blocking duration, which may end before or after Execute itself does.
    /// </summary>
    public IEnumerator ExecuteMoveCard(CardAnimationParameter parameters)
    {
        var execute = Execute(parameters);
        StartCoroutine(execute.SafeExecute());

        if (parameters.DoAnimation)
        {
            var duration = parameters.Movement.BlockingDuration;

            if (duration > 0.0f)
            {
                yield return new WaitForSeconds(duration);
            }
        }
    }

    /// <summary>
    /// Moves the card along its movement, one step after the other: each step runs from its start
    /// location to the next one (hand slots and board targets resolved when the step begins),
    /// sampling the step's curves over its duration (curve time 0 to 1), then the listeners of that
    /// step and the events at the end of that step run. A movement not animated (or not found) only
    /// does the hand bookkeeping. A card already moving finishes that movement first.
    /// </summary>
    IEnumerator Execute(CardAnimationParameter parameters)
    {
        CardView card = parameters.Card;
        CardInstanceId cardId = card.CardInstanceId;
        if (m_logAnimationCalls)
        {
            Debug.Log("[CardAnimationController] " + parameters.Key + (parameters.DoAnimation ? " animated" : " not animated"));
        }

        // Polling each frame queues this movement behind one still running for the same card.
        while (m_currentlyAnimated.Contains(cardId))
        {
            yield return null;
        }
        m_currentlyAnimated.Add(cardId);

        // Runs before any step, so the target hand already knows the card when GetNextTransform
        // asks its layout for the card's index.
        DoPreMovement(parameters);

        CardAnimationMovement movement = parameters.Movement;
        if (parameters.DoAnimation && null != movement)
        {
            card.gameObject.SetActive(true);
            if (null != m_cardAudio)
            {
                m_cardAudio.PlaySound(parameters.Start, false);
            }

            CanvasGroup canvasGroup = card.GetComponent<CanvasGroup>();
            for (int i = 0; i < movement.StepCount; ++i)
            {
                Move move = movement.GetMove(i);
                // Reparenting first means the step's start and end poses below are expressed in
                // the local space of this start parent.
                AttachToParent(card, move.Start);
                MovementStep step = ApplyDynamicLocation(move, parameters);

                float duration = step.Duration;
                // Example: a 0.5 s step at 60 frames per second samples about 30 frames; the call
                // after the loop snaps to curve time 1 whatever time was last sampled, and a step
                // of duration 0 or less only gets that final call.
                for (float time = 0f; time < duration; time += Time.deltaTime)
                {
                    step.ApplyTo(card.transform, time / duration, canvasGroup);
                    yield return null;
                }
                step.ApplyTo(card.transform, 1f, canvasGroup);

                // Listeners are looked up with the movement's card locations, the step index and
                // the empty context, so only listeners added with context "" fire here.
                yield return Dispatch(parameters.Start, parameters.End, i, card);

                List<Func<CardView, IEnumerator>> events;
                // Events are keyed by this step's own key locations, not by the card locations the
                // listeners use.
                if (_events.TryGetValue(Tuple.Create(move.Start, move.End), out events))
                {
                    // A copy, so an event may remove itself while it runs.
                    foreach (Func<CardView, IEnumerator> stepEvent in events.ToArray())
                    {
                        IEnumerator routine = stepEvent(card);
                        if (null != routine)
                        {
                            yield return routine;
                        }
                    }
                }
            }

            // GetLocation with StepCount returns the movement's end point, so the card ends under
            // that location's parent.
            AttachToParent(card, movement.GetLocation(movement.StepCount));
            if (null != m_cardAudio)
            {
                m_cardAudio.PlaySound(parameters.End, true);
            }
        }

        // Also runs for movements that were not animated, so hand bookkeeping and the release of
        // the card id happen either way.
        DoPostMovement(parameters);
        m_currentlyAnimated.Remove(cardId);
    }

    void DoPreMovement(CardAnimationParameter parameters)
    {
        var card = parameters.Card;
        card.IsInMovementAnimation = true;
        switch (parameters.End)
        {
        case CardLocation.OwnHand:
            _playerHandView.PrepareForNewCardAdded(card);
            break;
        case CardLocation.OpponentHand:
            _opponentHandView.PrepareForNewCardAdded(card);
            break;
        }
    }

    /// <summary>
    /// The card leaves its start hand and joins its end hand; a movement ending anywhere but a hand
    /// destroys the card's GameObject.
    /// </summary>
    void DoPostMovement(CardAnimationParameter parameters)
    {
        var card = parameters.Card;
        card.IsInMovementAnimation = false;
        switch (parameters.Start)
        {
        case CardLocation.OwnHand:
            _playerHandView.RemoveCard(card.CardInstanceId);
            break;
        case CardLocation.OpponentHand:
            _opponentHandView.RemoveCard(card.CardInstanceId);
            break;
        }

        switch (parameters.End)
        {
        case CardLocation.OwnHand:
            _playerHandView.AddCardToHand(card);
            return;
        case CardLocation.OpponentHand:
            _opponentHandView.AddCardToHand(card);
            return;
        default:
            Destroy(card.gameObject);
            return;
        }
    }

    /// <summary>
    /// Creates a new empty GameObject at the reference location's pose: it takes the local values
    /// while under the reference's parent, then moves under the given parent keeping that world
    /// pose. The caller owns the returned object.
    /// </summary>
    public Transform CopyTransformInParent(CardKeyLocation location, Transform parent)
    {
        var source = GetReferenceLocation(location);
        var cleanParent = new GameObject().transform;
        cleanParent.SetParent(source.parent, true);
        cleanParent.localPosition = source.localPosition;
        cleanParent.localRotation = source.localRotation;
        cleanParent.localScale = source.localScale;
        cleanParent.SetParent(parent, true);
        return cleanParent;
    }

    /// <summary>
    /// If the card is already under the target parent only the sorting layer is refreshed;
    /// otherwise it is reparented keeping its local values and takes the layer of the location's
    /// reference object and the location's sorting layer.
    /// </summary>
    void AttachToParent(CardView card, CardKeyLocation location)
    {
        var newParent = FindTransformParent(location);
        if (card == null) return;
        var cardTransform = card.transform;
        if (cardTransform.parent == newParent)
        {
            SetSortingLayer(card, location);
            return;
        }

        cardTransform.SetParent(newParent, false);
        card.gameObject.SetLayerRecursively(GetLayer(location));
        SetSortingLayer(card, location);

        var layout = newParent.GetComponent<HandViewLayout>();
        // A hand laid out right to left gets the new card as its first child.
        if (layout && !layout.LeftToRight) cardTransform.SetAsFirstSibling();
    }

    /// <summary>
    /// Pile, graveyard and playground locations override the sorting layer with one from the match
    /// prefabs factory; any other location, or a missing factory, restores the card's own layer.
    /// </summary>
    void SetSortingLayer(CardView card, CardKeyLocation location)
    {
        if (card == null) return;

        var matchPrefabsFactory = OmgMain.MatchPrefabsFactory;
        if (null != matchPrefabsFactory)
        {
            switch (location)
            {
            case CardKeyLocation.OpponentGraveyard:
            case CardKeyLocation.OpponentPile:
                card.OverrideSortingLayer(matchPrefabsFactory.OpponentSortingLayerId);
                return;
            case CardKeyLocation.OwnGraveyard:
            case CardKeyLocation.OwnPile:
                card.OverrideSortingLayer(matchPrefabsFactory.PlayerSortingLayerId);
                return;
            case CardKeyLocation.Playground:
                card.OverrideSortingLayer(matchPrefabsFactory.DefaultSortingLayerId);
                return;
            }
        }

        card.RestoreSortingLayer();
    }

    /// <summary>
    /// Both poses are expressed in the start location's parent space, the space the card was
    /// reparented to just before this call.
    /// </summary>
    MovementStep ApplyDynamicLocation(Move move, CardAnimationParameter parameter)
    {
        Transform startParent = FindTransformParent(move.Start);
        PosRotScale startLocation = GetDynamicKeyLocation(move.Start, startParent, parameter);
        PosRotScale endLocation = GetDynamicKeyLocation(move.End, startParent, parameter);

        return move.Step.CreateTranslated(startLocation, endLocation);
    }

    /// <summary>
    /// The pose comes from the hand layout for hand locations and from the reference or board
    /// target otherwise, then is carried from that location's own parent space into the given
    /// parent's space.
    /// </summary>
    PosRotScale GetDynamicKeyLocation(CardKeyLocation location, Transform parent, CardAnimationParameter parameter)
    {
        PosRotScale handTransform;
        switch (location)
        {
        case CardKeyLocation.OwnHand:
            handTransform = _playerHandView.GetNextTransform(parameter.Card);
            break;
        case CardKeyLocation.OpponentHand:
            handTransform = _opponentHandView.GetNextTransform(parameter.Card);
            break;
        default:
            handTransform = GetDynamicKeyLocationLocal(location, parameter.PlaygroundCardTargetLocation);
            break;
        }

        Transform newParent = FindTransformParent(location);
        return Transform(handTransform, newParent, parent);
    }
    /// <summary>
    /// Any location but the playground gives its reference's local pose. The playground needs a
    /// target: a board cell is mapped through IsoWorld.IsoToWorld, and a god target takes the world
    /// position of the matching god view (HUD visual with the mobile UI, board view otherwise). If
    /// a target is both, the god wins, being assigned last.
    /// </summary>
    PosRotScale GetDynamicKeyLocationLocal(CardKeyLocation location, CardTargetLocation coord = null)
    {
        Transform reference = m_referenceLocation[location];
        if (location != CardKeyLocation.Playground)
        {
            return new PosRotScale(reference.localPosition, reference.localRotation, reference.localScale);
        }
        if (coord != null)
        {
            Vector3? cor = null;
            if (coord.IsCell)
            {
                Coords coords = (coord as CardTargetCell).Coords;
                cor = IsoWorld.IsoToWorld(new Vector3(coords.x, coords.y, 0));
            }
            if (coord.IsGod)
            {
                bool mine = (coord as CardTargetGod).IsMyAvatar;
                MonoBehaviour god;
                if (PlayerPreferences.UseMobileUI)
                    god = mine ? OmgMain.FrontGameUI.PlayerHud.GodVisual : OmgMain.FrontGameUI.OpponentHud.GodVisual;
                else
                    god = mine ? OmgMain.Playground.Board.AllyGodView : OmgMain.Playground.Board.OpponentGodView;
                cor = god.transform.position;
            }
            if (cor != null)
            {
                // The world point becomes local to the front game UI, with the z of the playground
                // reference.
                Transform frontGameTransform = OmgMain.FrontGameUI.transform;
                Vector3 frontGameCor = frontGameTransform.InverseTransformPoint(cor.Value);
                frontGameCor.z = m_referenceLocation[location].localPosition.z;
                return new PosRotScale(frontGameCor, reference.localRotation, reference.localScale);
            }
        }
        // Reached for a playground location with no target, or with a target that yields no point.
        throw new ArgumentException("[CardAnimationController] GetDynamicKeyLocationLocal called for a playground location but without playground coordinates.", "coord");
    }

    Transform FindTransformParent(CardKeyLocation location)
    {
        if (location == CardKeyLocation.OwnHand)
        {
            return _playerHand.transform;
        }
        if (location == CardKeyLocation.OpponentHand)
        {
            return _opponentHand.transform;
        }
        return OmgMain.FrontGameUI.transform;
    }

    int GetLayer(CardKeyLocation location)
    {
        // The dictionary indexer throws for a location with no marker; there is no fallback here.
        return m_referenceLocation[location].gameObject.layer;
    }

    /// <summary>
    /// Takes a pose local to parent through world space into newParent's local space; it is
    /// returned unchanged when both are the same transform.
    /// </summary>
    PosRotScale Transform(PosRotScale t, Transform parent, Transform newParent)
    {
        if (newParent == parent)
        {
            return t;
        }

        var position = parent.TransformPoint(t.Position);
        var rotation = parent.rotation * t.Rotation;
        var scale = parent.lossyScale.MulBy(t.Scale);

        var newPosition = newParent.InverseTransformPoint(position);
        var newRotation = rotation * Quaternion.Inverse(newParent.rotation);
        var newScale = scale.DivBy(newParent.lossyScale);

        return new PosRotScale(newPosition, newRotation, newScale);
    }

    /// <summary>
    /// Wraps the HandView and HandViewLayout components found on one hand GameObject.
    /// </summary>
    class PlayerHandView
    {
        readonly HandView m_handView;
        readonly HandViewLayout m_layout;

        public PlayerHandView(GameObject hand)
        {
            m_handView = hand.GetComponent<HandView>();
            m_layout = hand.GetComponent<HandViewLayout>();
        }

        public void PrepareForNewCardAdded(CardView card)
        {
            m_handView.PrepareForNewCardAdded(card);
        }

        public void AddCardToHand(CardView cardView)
        {
            m_handView.AddCard(cardView);
        }

        public CardView RemoveCard(CardInstanceId cardId)
        {
            return m_handView.RemoveCard(cardId);
        }

        /// <summary>
        /// The card's slot pose: its index in the layout, the position at that index, a rotation
        /// the layout derives from that position as Euler angles, and the layout's shared scale.
        /// </summary>
        public PosRotScale GetNextTransform(CardView card)
        {
            var newIndex = m_layout.IndexOf(card);
            var newPosition = m_layout.GetPosition(newIndex);
            return new PosRotScale(newPosition, Quaternion.Euler(m_layout.GetRotation(newPosition)), m_layout.Scale);
        }

        public void Clear()
        {
            m_handView.Clear();
        }
    }

    /// <summary>
    /// Equality compares all four fields, the context by string value; the hash mixes them with
    /// multiply-by-397 and xor, unchecked so that overflow wraps instead of throwing.
    /// </summary>
    struct ListenerKey
    {
        public readonly CardLocation from;
        public readonly CardLocation to;
        public readonly int stepIndex;
        public readonly string context;

        public ListenerKey(CardLocation from, CardLocation to, int stepIndex, string context)
        {
            this.from = from;
            this.to = to;
            this.stepIndex = stepIndex;
            this.context = context;
        }

        public bool Equals(ListenerKey other)
        {
            return from == other.from && to == other.to && stepIndex == other.stepIndex && context.Equals(other.context);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is ListenerKey && Equals((ListenerKey) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (int) from;
                hashCode = (hashCode*397) ^ (int) to;
                hashCode = (hashCode*397) ^ stepIndex;
                hashCode = (hashCode*397) ^ context.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(ListenerKey left, ListenerKey right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ListenerKey left, ListenerKey right)
        {
            return !left.Equals(right);
        }
    }

    class ListenerValueList : List<Func<CardView, IEnumerator>>
    {
        /// <summary>
        /// Listener coroutines still running for the current Dispatch, kept on the list so that
        /// ExecuteListenerAction can reach it.
        /// </summary>
        public int coroutineCount;
    }
}
