/*
 * Named steps of the dungeon screen, declared from the intro through to deck selection.
 */
namespace Assets.Code.Game.Main
{
    public enum DungeonStep
    {
        ShowIntro,
        DungeonSelection,
        RoomSelection,
        RoomSelected,
        DeckSelection
    }
}
