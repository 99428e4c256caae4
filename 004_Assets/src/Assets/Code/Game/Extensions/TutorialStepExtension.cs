using com.pelnerix.omg.data;

namespace Assets.Code.Game.Extensions
{
    public static class TutorialStepExtension
    {
        /// <summary>
        /// Relies on the enum order, so steps valued above TutoDone also
        /// count as after the match tutorial.
        /// </summary>
        public static bool IsAfterMatchTutorial(this TutorialStep step)
        {
            return step >= TutorialStep.TutoDone;
        }
    }
}
