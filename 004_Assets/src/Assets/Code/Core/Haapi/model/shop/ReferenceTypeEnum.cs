/*
 * Kinds of item a shop reference can point to.
 */
namespace Assets.Code.Core.Haapi.model.shop
{
    public enum ReferenceTypeEnum
    {
        KROSMASTER,
        KARD,
        GAMEACTION
    }
}
