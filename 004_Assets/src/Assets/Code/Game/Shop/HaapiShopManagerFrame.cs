/*
 * Forwards four shop-related server messages to the shop manager on the player profile. The
 * constructor registers one coroutine per message type. Each coroutine passes a forwarding call to
 * WhenDataLoaded.Execute and then ends.
 */
using System.Collections;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using Pelnerix.OMG.Network;
using static Assets.Code.Core.ActionsDelaying;

namespace Assets.Code.Game.Shop
{
    public class HaapiShopManagerFrame : MessageFrame
    {
        private readonly HaapiShopManager m_haapiShopManager;

        /// <summary>
        /// Registration happens once per frame instance, so a second frame on the same connection
        /// would register these four message types again.
        /// </summary>
        public HaapiShopManagerFrame(IConnection connection) : base(connection)
        {
            this.WhenReceiveEnqueue<ShopApiKeyEvent>(OnShopApiKey);
            this.WhenReceiveEnqueue<ShopApiKeyErrorEvent>(OnShopApiKeyError);
            this.WhenReceiveEnqueue<GameActionConsumedEvent>(OnGameActionConsumed);
            this.WhenReceiveEnqueue<ShopSpecialOffer>(OnShopSpecialOffer);
        }

        private IEnumerator OnShopSpecialOffer(ShopSpecialOffer e)
        {
            WhenDataLoaded.Execute(() =>
            {
                // The manager is read from OmgMain.PlayerProfile when the lambda runs, not when
                // the message arrives, so it reaches whichever profile is current then.
                OmgMain.PlayerProfile.HaapiShopManager.OnShopSpecialOffer(e);
            });
            // Ends the coroutine right after the hand-off, so the handler itself never waits.
            yield break;
        }

        private IEnumerator OnShopApiKey(ShopApiKeyEvent e)
        {
            WhenDataLoaded.Execute(() =>
            {
                OmgMain.PlayerProfile.HaapiShopManager.OnShopApiKey(e);
            });
            yield break;
        }

        private IEnumerator OnShopApiKeyError(ShopApiKeyErrorEvent e)
        {
            WhenDataLoaded.Execute(() =>
            {
                OmgMain.PlayerProfile.HaapiShopManager.OnShopApiKeyErrorEvent(e);
            });
            yield break;
        }

        private IEnumerator OnGameActionConsumed(GameActionConsumedEvent e)
        {
            WhenDataLoaded.Execute(() =>
            {
                OmgMain.PlayerProfile.HaapiShopManager.OnGameActionConsumedEvent(e);
            });
            yield break;
        }
    }
}
