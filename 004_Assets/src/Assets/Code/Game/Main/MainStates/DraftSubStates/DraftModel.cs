/*
 * Holds a shared static flag that the intro video state sets true.
 */
namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
    public static class DraftModel
    {
        public static bool FirstTime = false;
    }
}
