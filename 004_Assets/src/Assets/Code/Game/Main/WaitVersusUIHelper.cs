/*
 * Manages the waiting screen shown while a match is created. Create loads it inactive, Open fills
 * it in for a game type and god and shows it, and Close hides it and drops its cancel callback.
 * WaitOpponent reports whether Open has completed since the last Close; MatchMakingState uses it
 * to skip the selection UI's closing transition.
 */
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using System.Collections.Generic;

namespace Assets.Code.Game.Main
{
  public class WaitVersusUIHelper
  {
    private WaitOpponentVersusUI m_waitVersusUI;
    private bool m_waitOpponent;
    /// <summary>
    /// These are the game types whose wait HUD is shown; VERSUS_IA, for example, is absent, so its
    /// wait HUD is hidden.
    /// </summary>
    private static List<GameType> CancelableGameTypes = new List<GameType>() { GameType.FRIENDLY, GameType.RANDOM_RANKED, GameType.RANDOM_UNRANKED };

    public WaitOpponentVersusUI ui
    {
      get
      {
        return m_waitVersusUI;
      }
    }

    public bool WaitOpponent
    {
      get
      {
        return m_waitOpponent;
      }
    }

    public bool CancelButtonInteractable
    {
      set
      {
        if (!(m_waitVersusUI != null))
          return;
        m_waitVersusUI.CancelButtonInteractable = value;
      }
    }

    public System.Collections.IEnumerator Create()
    {
      UICreator uiCreator = UICreator.Instance;
      yield return uiCreator.CreateUIAsync<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
      m_waitVersusUI = uiCreator.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
      m_waitVersusUI.gameObject.SetActive(false);
    }

    public System.Collections.IEnumerator Open(GameType selectedGameType, global::com.pelnerix.omg.data.God god, System.Action onCancel)
    {   
      // Open can start before Create has finished, so it polls once per frame until the UI exists.
      while (null == m_waitVersusUI)
        yield return null;
      // Game types not listed keep whatever searching text the UI already had.
      switch (selectedGameType)
      {
        case GameType.RANDOM_RANKED:
        case GameType.RANDOM_UNRANKED:
          m_waitVersusUI.SearchingText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_SEARCHING_OPPONENT);
          break;
        case GameType.FRIENDLY:
          m_waitVersusUI.SearchingText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_WAITING_CHALLENGER);
          break;
      }
      yield return m_waitVersusUI.setWaitInfo(OmgMain.PlayerProfile, god, selectedGameType);
      m_waitVersusUI.OnWaitCancel = onCancel;
      m_waitVersusUI.CancelButtonInteractable = true;
      m_waitVersusUI.WaitHudVisible = CancelableGameTypes.Contains(selectedGameType);
      // Set just before showing, so WaitOpponent stays false if the coroutine stops earlier.
      m_waitOpponent = true;
      m_waitVersusUI.Open();
    }

    public void Close()
    {
      if (m_waitVersusUI != null)
      {
        m_waitVersusUI.OnWaitCancel = null;
        m_waitVersusUI.Close();
      }
      m_waitOpponent = false;
    }
  }
}
