/*
 * Emotes a god dialog can play: Awkward or Pissed.
 */
namespace Assets.Code.Game.UI.GodDialogs
{
    public enum GodDialogEmote
    {
        Awkward,
        Pissed,
    }
}
