/*
 * Plays the end-of-draft result screen as a fixed sequence driven by an Animator state machine.
 * Initialize loads the booster and booster FX prefabs from the boosters bundle and must complete
 * before ShowResult, which instantiates them. ShowResult shows the reward cup, converts leftover
 * tokens into kamas and opens the reward chest with the booster. It then adds the converted kamas
 * to the rewarded amount and sends a kama effect to the top currency counter before revealing the
 * exit button. Each stage sets a trigger and waits until the matching animator state has played
 * through once.
 */
using System;
using System.Collections;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;

public class DraftResultUI : AnimatedMenu
{
	[HeaderAttribute("DraftResult")]
	[SerializeField]
	protected Animator m_scenario;

	[SerializeField]
	protected DraftTokenStack m_tokenStack;

	[SerializeField]
	protected DraftTokenStack m_kamaStack;

	[SerializeField]
	protected Transform m_cupContainer;

	[SerializeField]
	protected DraftRewardCup[] m_cupPrefabs;

	[SerializeField]
	protected Transform m_chestContainer;

	[SerializeField]
	protected DraftRewardChest[] m_chestPrefabs;

	[SerializeField]
	protected Transform m_boosterContainer;

	[SerializeField]
	protected Transform m_boosterFxContainer;

	[SerializeField]
	protected Text m_rewardedKamaText;

	[SerializeField]
	protected Button m_exitButton;

	[SerializeField]
	[HeaderAttribute("Animations")]
	protected float m_cupIdleDuration;

	[SerializeField]
	protected float m_kamaAnimationDelay;

	[SerializeField]
	protected MoveParticlesFromToPosition m_kamaFx;

	[SerializeField]
	protected ParticleSystem m_kamaParticleSystem;

	[SerializeField]
	protected float m_kamaFxDelay;

	[HideInInspector]
	public UnityEvent OnKamaCurrencyCountSound;

	public Action OnExitRequested;

	private GameObject m_boosterPrefab;

	private GameObject m_boosterFxPrefab;

	/// <summary>
	/// The kama effect stays hidden until the end of ShowResult.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		m_kamaFx.gameObject.SetActive(false);
	}

	/// <summary>
	/// Each load is polled every frame; the exit listener is added only after both prefabs have
	/// loaded.
	/// </summary>
	public IEnumerator Initialize(BoosterId boosterId)
	{
		BoosterAsset boosterAsset = GameSingleton.Instance.GetBooster(boosterId);
		AssetBundleLoadAssetOperation prefabLoadOp = boosterAsset.OpenBoosterPrefabPath.Load("boosters");
		while (!prefabLoadOp.isDone)
		{
			yield return null;
		}
		m_boosterPrefab = prefabLoadOp.GetAsset<GameObject>();
		AssetBundleLoadAssetOperation fxPrefabLoadOp = boosterAsset.BoosterRewardFXPrefabPath.Load("boosters");
		while (!fxPrefabLoadOp.isDone)
		{
			yield return null;
		}
		m_boosterFxPrefab = fxPrefabLoadOp.GetAsset<GameObject>();
		m_exitButton.onClick.AddListener(OnExitButtonClicked);
	}

	public IEnumerator ShowResult(int matchCount, int victoryCount, int allInCount, uint tokens, uint kamas, uint rewardedKamas)
	{
		int rewardPhase = Assets.Code.Game.Main.DraftState.GetRewardPhase(victoryCount);
		// The chest prefab array is indexed by the reward phase without clamping, so it needs one
		// prefab per phase.
		DraftRewardChest rewardChest = UnityEngine.Object.Instantiate(m_chestPrefabs[rewardPhase]);
		rewardChest.transform.localPosition = Vector3.zero;
		rewardChest.transform.SetParent(m_chestContainer, false);
		rewardChest.MarkedForOpening = true;
		int cupIndex;
		// Below 12 matches, the cup follows the reward phase.
		if (matchCount < 12)
		{
			cupIndex = rewardPhase;
		}
		else
		{
			// In a full run of 12 or more matches: cup 6 for 12 wins with 3 all-ins, cup 5 for 12
			// wins otherwise, cup 4 for fewer than 3 losses (the reward phase of 10 wins or more),
			// and cup 3 beyond that.
			cupIndex = ((victoryCount != 12) ? ((victoryCount <= matchCount - 3) ? 3 : 4) : ((allInCount == 3) ? 6 : 5));
		}
		DraftRewardCup rewardCup = UnityEngine.Object.Instantiate(m_cupPrefabs[cupIndex]);
		rewardCup.transform.localPosition = Vector3.zero;
		rewardCup.transform.SetParent(m_cupContainer, false);
		m_rewardedKamaText.text = "+" + rewardedKamas;
		yield return rewardCup.Open();
		if (m_cupIdleDuration > 0f)
		{
			yield return new WaitForSeconds(m_cupIdleDuration);
		}
		StartCoroutine(rewardCup.Close());
		m_scenario.SetTrigger("Start");
		// With tokens left, the conversion branch runs; otherwise the Jump state skips past it.
		if (tokens > 0)
		{
			m_scenario.SetBool("Jump", false);
			m_tokenStack.Initialize((int)tokens);
			m_kamaStack.Initialize(0);
			int convertTokensNameHash = Animator.StringToHash("ConvertTokens");
			AnimatorStateInfo scenarioState;
			// Each of these loops waits a frame, then checks that layer 0 is in the named state
			// with normalizedTime at least 1, meaning one full play of that state has finished.
			do
			{
				yield return null;
				scenarioState = m_scenario.GetCurrentAnimatorStateInfo(0);
			}
			while (scenarioState.shortNameHash != convertTokensNameHash || !(scenarioState.normalizedTime >= 1f));
			StartCoroutine(m_tokenStack.ChangeValue(0));
			if (m_kamaAnimationDelay > 0f)
			{
				yield return new WaitForSeconds(m_kamaAnimationDelay);
			}
			// The kama stack counts up to kamas while the token stack drains. The next loop runs
			// only while both stacks still differ from their targets, so it ends as soon as either
			// one arrives.
			StartCoroutine(m_kamaStack.ChangeValue((int)kamas));
			do
			{
				yield return null;
			}
			while (m_tokenStack.value != 0 && m_kamaStack.value != kamas);
			m_scenario.SetTrigger("ShowRewards");
			int showRewardsNameHash = Animator.StringToHash("ShowRewards");
			AnimatorStateInfo scenarioState2;
			do
			{
				yield return null;
				scenarioState2 = m_scenario.GetCurrentAnimatorStateInfo(0);
			}
			while (scenarioState2.shortNameHash != showRewardsNameHash || !(scenarioState2.normalizedTime >= 1f));
		}
		else
		{
			m_scenario.SetBool("Jump", true);
			int jumpNameHash = Animator.StringToHash("Jump");
			AnimatorStateInfo scenarioState3;
			do
			{
				yield return null;
				scenarioState3 = m_scenario.GetCurrentAnimatorStateInfo(0);
			}
			while (scenarioState3.shortNameHash != jumpNameHash || !(scenarioState3.normalizedTime >= 1f));
		}
		yield return rewardChest.LaunchOpenAnim();
		GameObject boosterInstance = UnityEngine.Object.Instantiate(m_boosterPrefab);
		boosterInstance.transform.SetParent(m_boosterContainer, false);
		BoosterAnimationController boosterController = boosterInstance.GetComponent<Assets.Code.Game.UI.Shop.BoosterAnimationController>();
		boosterController.name = "BoosterAnim";
		boosterController.OnOpenBoosterStateChange(Assets.Code.Game.UI.Shop.OpenBoosterAnimationController.OpenBoosterState.IDLE);
		GameObject fxInstance = UnityEngine.Object.Instantiate(m_boosterFxPrefab);
		fxInstance.transform.SetParent(m_boosterFxContainer, false);
		m_scenario.SetTrigger("ShowRewardedKamas");
		int showRewardedKamasNameHash = Animator.StringToHash("ShowRewardedKamas");
		AnimatorStateInfo scenarioState4;
		do
		{
			yield return null;
			scenarioState4 = m_scenario.GetCurrentAnimatorStateInfo(0);
		}
		while (scenarioState4.shortNameHash != showRewardedKamasNameHash || !(scenarioState4.normalizedTime >= 1f));
		if (tokens > 0)
		{
			// Drains the kama stack while the label adds what has left it to the rewarded amount.
			// With 50 rewarded, 30 kamas and 10 still in the stack, the label reads +70, and it
			// ends at +80.
			StartCoroutine(m_kamaStack.ChangeValue(0));
			do
			{
				yield return null;
				m_rewardedKamaText.text = "+" + (rewardedKamas + kamas - m_kamaStack.value);
			}
			while (m_kamaStack.value != 0);
			m_scenario.SetTrigger("CenterRewards");
			int centerRewardsNameHash = Animator.StringToHash("CenterRewards");
			AnimatorStateInfo scenarioState5;
			do
			{
				yield return null;
				scenarioState5 = m_scenario.GetCurrentAnimatorStateInfo(0);
			}
			while (scenarioState5.shortNameHash != centerRewardsNameHash || !(scenarioState5.normalizedTime >= 1f));
		}
		CurrencyCountUI currencyCountUI = UICreator.Instance.TopUI.CurrencyCount;
		bool currencyCountWasHidden = currencyCountUI.Hide;
		// The top counter is made visible if hidden so the effect has a target; it is not hidden
		// again here.
		if (currencyCountWasHidden)
		{
			currencyCountUI.Hide = false;
		}
		m_kamaFx.gameObject.SetActive(true);
		m_kamaFx.targetPosition = currencyCountUI.KamaIconContainer.transform;
		m_kamaFx.KeepFxZ = true;
		OnKamaCurrencyCountSound.SafeInvoke();
		m_kamaParticleSystem.Play();
		// Repeats with two-second pauses for as long as the counter reports a first kama update to
		// run.
		while (currencyCountUI.ExecuteFirstKamasUpdate())
		{
			yield return new WaitForSeconds(2f);
		}
		if (m_kamaFxDelay > 0f)
		{
			yield return new WaitForSeconds(m_kamaFxDelay);
		}
		m_scenario.SetTrigger("ShowExitButton");
	}

	/// <summary>
	/// Disabled on the first click so the exit request is raised once.
	/// </summary>
	private void OnExitButtonClicked()
	{
		m_exitButton.interactable = false;
		OnExitRequested.SafeInvoke();
	}
}
