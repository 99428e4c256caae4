/*
 * Extends PlayerHUD with public references to the end-of-turn button, bonus PA button, its
 * particle effect and turn timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable()]
public class LocalPlayerHUD : PlayerHUD {
    public EndOfTurnButtonUI EndOfTurnButton;
    public Button BonusPaButton;
    public ParticleSystem FxBonusPaAppearance;
    public TurnTimer Turntimer;
}
