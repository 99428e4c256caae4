/*
 * Holds one one-click shop order (its order id, the article being bought and its one-click token),
 * all set once by the constructor and exposed only through read-only getters.
 */
using Google.ProtocolBuffersLite.Collections;
using Assets.Code.Core.Haapi.model.shop;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Shop
{
    public class OneClickOrder
    {
        long m_orderId;
        Article m_article;
        OneClickToken m_token;

        public OneClickOrder(long mOrderId, Article mArticle, OneClickToken mToken)
        {
            m_orderId = mOrderId;
            m_article = mArticle;
            m_token = mToken;
        }

        public long OrderId
        {
            get { return m_orderId; }
        }

        public Article Article
        {
            get { return m_article; }
        }

        public OneClickToken Token
        {
            get { return m_token; }
        }
    }
}
