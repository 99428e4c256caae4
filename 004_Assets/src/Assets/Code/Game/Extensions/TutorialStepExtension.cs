using com.pelnerix.omg.data;

namespace Assets.Code.Game.Extensions
{
    public static class TutorialStepExtension
    {
        /// <summary>
        /// Relies on the enum order, so steps declared after TUTO_FINISHED_PVP_FIRST_MATCH also
        /// count as after the match tutorial.
        /// </summary>
        public static bool IsAfterMatchTutorial(this TutorialStep step)
        {
            return step >= TutorialStep.TUTO_FINISHED_PVP_FIRST_MATCH;
        }
    }
}
