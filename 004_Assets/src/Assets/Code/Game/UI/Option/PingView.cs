/*
 * Shows the connection's latest ping in a text label and rebuilds the localized string every frame
 * from the current connection.
 */
namespace Assets.Code.Game.UI.Option
{
    using UnityEngine;
    using UnityEngine.UI;

    using Pelnerix.Framework.i18n;

    public class PingView : MonoBehaviour
    {
        #region "Fields"
        [SerializeField]
        private Text m_pingText;

        #endregion

        #region "Methods"
        private string GetPingText()
        {
            string ping = "-";

            // With no connection or a negative duration the dash stays; otherwise the cast
            // truncates, so 42.7 ms shows as "42".
            if (null != OmgMain.Connection && OmgMain.Connection.LastPingDuration >= System.TimeSpan.Zero)
            {
                ping = string.Empty + (int)OmgMain.Connection.LastPingDuration.TotalMilliseconds;
            }

            return GameSingleton.GetText(i18nBootKey.OPTION_PING_VALUE, ping);
        }

        // Update is called once per frame
        private void Update()
        {
            m_pingText.text = GetPingText();
        }

        #endregion
    }
}
