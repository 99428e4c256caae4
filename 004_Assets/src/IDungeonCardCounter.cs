/*
 * Counts owned cards for a dungeon or a room, and exposes the per-dungeon and per-room maximums.
 */
using Assets.Code.Game.Datas.Dungeons;
using com.pelnerix.omg.data;

public interface IDungeonCardCounter
{
    int GetOwnedCardCountFor(DungeonConfigAsset dungeon);
    int GetOwnedCardCountFor(DungeonRoomId roomId);

    int MaxCardByDungeon { get; }
    int MaxCardByDungeonRoom { get; }
}
