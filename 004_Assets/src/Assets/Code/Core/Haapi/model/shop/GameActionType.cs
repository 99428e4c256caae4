/*
 * Kinds of game goods that a shop game action can grant.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum GameActionType
    {
       KrosmagaKamas,
       KrosmagaBooster,
       KrosmagaCustomisation,
       KrosmagaGod,
       KrosmagaCard
    }
}
