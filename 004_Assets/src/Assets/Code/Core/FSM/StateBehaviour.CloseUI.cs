using System.Collections;

namespace Assets.Code.Core.FSM
{
    public abstract partial class StateBehaviour<T>
    {
        /// <summary>
        /// Closes the menu (animated when transition is true) and unloads it.
        /// </summary>
        protected IEnumerator CloseUI(AnimatedMenu ui, bool transition)
        {
            if (ui == null)
            {
                yield break;
            }

            if (transition)
            {
                yield return ui.CloseCoroutine();
            }
            else
            {
                ui.Close();
            }
            UICreator.Instance.UnloadUI(ui);
        }
    }
}
