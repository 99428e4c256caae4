using UnityEngine;

/// <summary>
/// A debug behaviour that logs state enter, exit and IK callbacks to the Unity console.
/// </summary>
public class StateMachineDebug : StateMachineBehaviour {

	// OnStateEnter is called before OnStateEnter is called on any state inside this state machine
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        // This logs on every entry with no state name, so several states cannot be told apart in
        // the log.
        Debug.Log("OnStateEnter");
    }

	// OnStateUpdate is called before OnStateUpdate is called on any state inside this state machine
	override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{

    }

	// OnStateExit is called before OnStateExit is called on any state inside this state machine
	override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        Debug.Log("OnStateExit");
    }

	// OnStateMove is called before OnStateMove is called on any state inside this state machine
	override public void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
	}

	// OnStateIK is called before OnStateIK is called on any state inside this state machine
	override public void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
        // OnStateIK fires every frame while IK is active on the layer, so this can flood the log.
        Debug.Log("OnStateIK");
    }
}
