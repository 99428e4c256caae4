using UnityEngine;

namespace Assets.Code.Game.UI.Shop
{
    /// <summary>
    /// The animated booster pack: plays the animation of each opening state (idle, dragged,
    /// clicked, exploding) on its Animator, by the state's name as trigger.
    /// </summary>
    public class BoosterAnimationController : MonoBehaviour
    {
        [SerializeField]
        private Animator m_animator;

        public void OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState state)
        {
            if (m_animator == null)
            {
                m_animator = GetComponentInChildren<Animator>();
            }
            if (m_animator != null)
            {
                m_animator.SetTrigger(state.ToString());
            }
        }
    }
}
