/*
 * Main menu destinations. Explicit values start at 2, so the default value 0 matches no member.
 */
namespace Assets.Code.Game.Main
{
    public enum MainMenuGameType
    {
        Dungeon = 2,
        Play = 3,
        Collection = 4,
        Shop = 5,
        Draft = 6
    }
}
