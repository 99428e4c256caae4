/*
 * Shows one side's trophy and its tooltip text, and reports a god target for that side. Mouse
 * enter and exit events go to the board through the global playground. SetTrophy with a null
 * sprite hides the whole object and leaves the text unchanged.
 */
using Assets.Code.Game.Main;
using JetBrains.Annotations;
using UnityEngine;

public class TrophyView : MonoBehaviour, WithCardTargetLocation {
  [SerializeField]
  public FightSide m_fightSide;

  [SerializeField]
  protected TintedSpriteRenderer m_trophy;

  [SerializeField]
  private Transform m_trophyTooltipReference;

  private string m_text;

  public CardTargetLocation GetCardTargetLocation() {
    return new CardTargetGod(m_fightSide);
  }

  public Vector3 GetTooltipPosition() {
    return m_trophyTooltipReference.position;
  }

  public string GetTooltipText() {
    return m_text;
  }

  public void SetTrophy(Sprite trophy, string text) {
    if (null != trophy) {
      m_trophy.sprite = trophy;
      m_text = text;
    } else {
      gameObject.SetActive(false);
    }
  }

  [UsedImplicitly]
  protected void OnMouseEnter() {
    OmgMain.Playground.Board.NotifyMouseEnter(this);
  }

  [UsedImplicitly]
  protected void OnMouseExit() {
    OmgMain.Playground.Board.NotifyMouseExit(this);
  }
}
