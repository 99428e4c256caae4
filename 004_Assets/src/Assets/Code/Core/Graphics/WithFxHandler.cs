/*
 * Contract for attaching, looking up and removing effect instances, each stored under an FxKey,
 * and for clearing all of them.
 */
namespace Assets.Code.Core.Graphics
{
    public interface WithFxHandler
    {
        FightObjectFx AttachFx(FxKey key, FightObjectFx prefab);
        FightObjectFx GetFxInstance(FxKey key);
        bool RemoveFx(FxKey key);
        void ClearFxHandler();
    }
}
