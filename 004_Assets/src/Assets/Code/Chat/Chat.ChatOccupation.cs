/*
 * Converts between the protocol's EndpointOccupation message and ChatOccupation, copying only
 * AppId and Occupation in each direction.
 */
using static com.pelnerix.chat.Protocol;

namespace Assets.Code.Chat
{
    public static class ChatOccupationExtension
    {
        public static ChatOccupation ToChatOccupation(this EndpointOccupation occupation)
        {
            return new ChatOccupation(occupation.AppId, occupation.Occupation);
        }

        public static EndpointOccupation ToOccupation(this ChatOccupation occupation)
        {
            return EndpointOccupation.CreateBuilder().SetAppId(occupation.AppId).SetOccupation(occupation.Occupation).Build();
        }
    }
}
