/*
 * Base behaviour for the collection screens: it shows or hides the fragment counter on entry and
 * exit, loads the shared collection menu UI, and routes its deck, card, offering and return
 * buttons to other states. Navigation keeps a stack of previous state types, and
 * GotoCollectionState hands the same list object to each new collection state, so the history
 * survives the switch. LoadCollectionMenu subscribes the button handlers and UnloadCollectionMenu
 * removes them, so the two must be paired to avoid double subscriptions. The menu UI is closed
 * only when the next state is not a collection state.
 */
using Assets.Code.Chat;
using Assets.Code.Game.Main;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Datas.Customisation;
using Pelnerix.Core;

public class BaseCollectionState : MainStateBehaviour
{
    /*
	 In the collection there are collection of cards thats cannot be played. Father of the collection card collection state, and FormationState
    */
	// Desc : Ui of the state 
	protected CollectionMenuUI m_collectionMenuUI;

    // Desc : OnReturnClick function overridable in a custom behaviour
    public Action OnReturnClickOverride = null;

    /// <summary>
    /// Stack of state types to return to; shared by reference between collection states after each
    /// GotoCollectionState.
    /// </summary>
    private List<Type> m_previousStates = new List<Type>();
	
	public BaseCollectionState() { }

	public bool HideCollectionMenu { get; set; }

	protected void OpenCollectionMenuUI()
	{
		m_collectionMenuUI.Open();
	}

	protected RectTransform GetCardButtonTransform()
	{
		return m_collectionMenuUI.GetCardButtonTransform();
	}
	
	public void AddPreviousMenu(Type type)
	{
		m_previousStates.Add(type);
	}

	public override ChatOccupation ChatOccupation { get { return ChatOccupation.InCollection; } }

	public override IEnumerator Enter()
	{
		if (GameSingleton.Instance.CanvasUITop)
        {
            // Fragments are shown only once the FirstFragments tutorial block is done.
            UICreator.Instance.TopUI.CurrencyCount.DisplayFragments = OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstFragments);
        }
		yield return null;
	}

	protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
	{
		// Moving to another collection state keeps the fragment counter visible.
		if (GameSingleton.Instance.CanvasUITop && !(nextState.Value is BaseCollectionState))
		{
			UICreator.Instance.TopUI.CurrencyCount.DisplayFragments = false;
		}
		yield break;
	}
    //------------------------------------------------------
	protected IEnumerator LoadCollectionMenu(int tabIndex)
	{
		UICreator uiCreator = UICreator.Instance;
		m_collectionMenuUI = uiCreator.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);

        // if there is no UI loaded then load it
		if (null == m_collectionMenuUI)
		{
			yield return uiCreator.CreateUIAsync<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI, UICreator.CanvasLevel.Standard, false, false);

			m_collectionMenuUI = uiCreator.GetUI<CollectionMenuUI>(ResourcesLoader.UIMenu.CollectionMenuUI);
			// The tab index is applied only when the UI is created here, not when an existing menu
			// is reused.
			m_collectionMenuUI.setTabIndex(tabIndex);            
		}

		m_collectionMenuUI.OnDeckMenuSelect    += onDeckMenuSelected;
		m_collectionMenuUI.OnCardMenuSelect    += onCardMenuSelected;
		m_collectionMenuUI.OnOfferingMenuSelect += onOfferingMenuSelected;
		m_collectionMenuUI.OnReturn            += onReturnClick;
		m_collectionMenuUI.HideButtons(HideCollectionMenu);
	}

	protected IEnumerator UnloadCollectionMenu(bool transition, Option<MainStateBehaviour> nextState)
	{
		if ( m_collectionMenuUI != null)
		{
			m_collectionMenuUI.OnDeckMenuSelect -= onDeckMenuSelected;
			m_collectionMenuUI.OnCardMenuSelect -= onCardMenuSelected;
			m_collectionMenuUI.OnOfferingMenuSelect -= onOfferingMenuSelected;
			m_collectionMenuUI.OnReturn         -= onReturnClick;

			// The menu stays open when moving between collection states, which reuse it through
			// LoadCollectionMenu.
			if ( nextState.HasValue && !(nextState.Value is BaseCollectionState ) )
			{
				GameSingleton.Instance.StartCoroutine(CloseUI(m_collectionMenuUI, transition));
			}
		}

		yield break;
	}

	protected virtual void onDeckMenuSelected()
	{
		GotoCollectionState<DeckSelectionState>(0);
	}

	protected virtual void onCardMenuSelected()
	{
		GotoCollectionState<CardCollectionState>(0);
	}

    protected virtual void onOfferingMenuSelected()
    {
        GotoCollectionState<OfferingsState>(0);
    }

    protected virtual void onReturnClick()
    {
        // A set override replaces the normal stack pop entirely.
        if (OnReturnClickOverride != null)
        {
            OnReturnClickOverride();
            return;
        }

        GotoPreviousState();
	}

	protected BaseCollectionState GotoCollectionState<S>(int level)
		where S : BaseCollectionState
	{
		// Level counts the new state, so the stack is brought to that depth. Example: an empty
		// stack with level 0 becomes 1, which pushes one DeckSelectionState entry; a stack of 3 is
		// popped down to 1.
		level++;

		S state = StateMachine.Goto<S>();

		int previousStateCount = m_previousStates.Count;
		if (level > previousStateCount)
		{
			// At most one entry is pushed, and it is always DeckSelectionState whatever S is.
			m_previousStates.Add(typeof(DeckSelectionState));
		}
		else if (level < previousStateCount)
		{
			int popCount = previousStateCount - level;
			for(int i = 0; i < popCount; i++)
			{
				m_previousStates.RemoveLast();
			}
		}

		((BaseCollectionState)state).m_previousStates = m_previousStates;
		return state;
	}

	protected void GotoPreviousState()
	{
		if (m_previousStates.Count == 0)
		{
			Debug.LogError ("[BaseCollectionState] No menu in stack, should not happen");
			return;
		}

		// Pops the newest entry before switching. For DeckSelectionState, GotoCollectionState(0)
		// then brings the stack back to one entry.
		Type previousMenu = m_previousStates.Last();
		m_previousStates.RemoveLast();

		if (typeof(DeckSelectionState) == previousMenu)
		{
			GotoCollectionState<DeckSelectionState>(0);
			return;
		}

		if (typeof(MatchMakingState) == previousMenu)
		{
			Goto<MatchMakingState>();
			return;
		}

		if (typeof(MainMenuState) == previousMenu)
		{
			Goto<MainMenuState>();
			return;
		}

		if ( typeof(ShopOpenBoosterState) == previousMenu )
		{
			Goto<ShopOpenBoosterState>();
			return;
		}

		// Any other type is only logged, leaving the current state in place with the entry already
		// popped.
		Debug.LogError("previousMenu not handled: " + previousMenu);
	}
}
