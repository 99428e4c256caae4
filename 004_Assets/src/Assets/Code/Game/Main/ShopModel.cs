/*
 * Shared static shop state through which the shop states talk to each other. Setting CurrentState
 * raises OnStateChanged only when the value actually changes; ShopState listens for that and picks
 * the matching screen. ShopOpenState records which screen the shop should show the next time it is
 * entered, and RequestClose lets any caller ask the shop to close.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
    public static class ShopModel
    {
        public enum State
        {
            Booster,
            OpenBooster,
            ArticlesListCustos,
            ArticlesListKamas
        }

        public static event Action<State> OnStateChanged;
        public static event Action OnCloseRequest;

        private static State m_currentState;
        private static ShopCategoryId m_currentShopCategoryId;

        public static void RequestClose()
        {
            OnCloseRequest.SafeInvoke();
        }

        public static State CurrentState
        {
            get
            {
                return m_currentState;
            }
            set
            {
                // Assigning the same value is a no-op: setting Booster while already Booster
                // raises nothing.
                if (m_currentState == value)
                {
                    return;
                }

                m_currentState = value;
                OnStateChanged.SafeInvoke(m_currentState);
            }
        }

        public static ShopCategoryId CurrentShopCategory
        {
            get { return m_currentShopCategoryId; }
            set { m_currentShopCategoryId = value; }
        }

        /// <summary>
        /// Read by ShopState on entry; ShopOpenBoosterState sets it to Booster before going back to
        /// the shop.
        /// </summary>
        public static State ShopOpenState = State.Booster;
    }
}
