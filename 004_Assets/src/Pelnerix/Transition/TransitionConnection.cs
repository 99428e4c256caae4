/*
 * Links the game to a launcher process over TCP on the loopback address, at a port that Create
 * reads from environment variables. The constructor picks the game id and builds the socket. It
 * also creates a hidden persistent GameObject whose behaviour runs the pump coroutine once the
 * channel opens. RequestApiToken stores one-shot success and error handlers and sends a JSON
 * request. Replies arrive through the connection's data callback, are parsed as JSON and
 * dispatched by their "_msg_id" field to those handlers. Only one pending request is tracked,
 * since each call replaces both handlers.
 */
using System;
using System.Collections;
using System.Net;
using System.Text;
using Pelnerix.Launcher;
using Pelnerix.Launcher.Messages;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace Pelnerix.Transition
{
    public class TransitionConnection : LauncherLink
    {
        /// <summary>
        /// Socket to the launcher; it is readonly and set in the constructor, which keeps the
        /// Update loop condition true.
        /// </summary>
        readonly TcpConnection m_connection;
        readonly UTF8Encoding m_encoder = new UTF8Encoding();
        /// <summary>
        /// Pending handlers for the current token request; each is cleared after its reply type is
        /// handled, so it fires at most once.
        /// </summary>
        Action<TransitionApiToken> OnApiToken;
        Action<string> OnApiTokenError;

        readonly MonoBehaviour m_behaviour;
        readonly TransitionGameId m_gameId;

        bool m_opened;
        bool m_opening;
        static readonly TransitionEnvVariables m_envVariables = new TransitionEnvVariables();

        /// <summary>
        /// Contructor of the transition connection
        /// </summary>
        /// <param name="port">port to connect to </param>
        TransitionConnection(int port)
        {
            // A non-empty application id from the environment becomes a string game id; otherwise
            // the numeric id 17 is used. This choice decides the shape of the request message.
            var appId = m_envVariables.StringValueOf(TransitionEnvVariables.Variable.APPLICATION_ID);
            if (!string.IsNullOrEmpty(appId))
            {
                m_gameId = new TransitionGameId(appId);
            }
            else
            {
                m_gameId = new TransitionGameId(17);
            }

            m_connection = new TcpConnection();

            // This class is not a MonoBehaviour, so it hosts its coroutine on a new GameObject
            // that is kept across scene loads and excluded from saving; the object is created even
            // if the socket never opens.
            var monoBehaviourContainer = new GameObject();
            UnityEngine.Object.DontDestroyOnLoad(monoBehaviourContainer);
            monoBehaviourContainer.hideFlags = HideFlags.DontSave;
            m_behaviour = monoBehaviourContainer.AddComponent<TransitionBehaviour>();

            // Marked as opening before Open; the open or error callback clears the flag later.
            m_opening = true;
            Open(port);
        }

        /// <summary>
        /// Indicates if the connection is opened
        /// </summary>
        public bool Opened { get { return m_opened; } }
        /// <summary>
        /// Indicates if the connection is opening
        /// </summary>
        public bool Opening { get { return m_opening; } }

        /// <summary>
        /// Indicates if this launcher connection is established with Steam
        /// </summary>
        public bool IsSteam
        {
            get
            {
                // A missing or empty partner gives false; otherwise the value is lowercased
                // invariantly and compared with the fixed partner name.
                var partner = m_envVariables.StringValueOf(TransitionEnvVariables.Variable.PARTNER);
                if (string.IsNullOrEmpty(partner))
                {
                    return false;
                }
                return "steam".Equals(partner.ToLowerInvariant());
            }
        }

        /// <summary>
        /// Indicates the current language of the launcher
        /// </summary>
        public string LauncherLanguage
        {
            get
            {
                // Raw launcher value, which may be null when the variable is absent.
                return m_envVariables.StringValueOf(TransitionEnvVariables.Variable.LANGUAGE);
            }
        }

        /// <summary>
        /// Creates an TransitionConnection to launcher
        /// </summary>
        /// <returns>a connection if a connection port is available</returns>
        public static TransitionConnection Create()
        {
            var portValue = m_envVariables.IntValueOf(TransitionEnvVariables.Variable.PORT);

            // Without a port there is no launcher to talk to, so callers get null and must check
            // for it.
            if (portValue != null)
            {
                UnityEngine.Debug.Log("Trying connection to Transition, on port " + portValue.Value);
                return new TransitionConnection(portValue.Value);
            }

            UnityEngine.Debug.Log("Trying connection to Transition: no port available");
            return null;
        }

        /// <summary>
        /// Sends a message to launcher to enquire for an API token for an appId/serviceId
        /// </summary>
        /// <param name="serviceId">service the token is requested for</param>
        /// <param name="tokenCallback">called with the received token</param>
        /// <param name="errorCallback">called when no token could be obtained</param>
        /// <returns>true once the request is sent</returns>
        public bool RequestApiToken(int serviceId, Action<ApiToken> tokenCallback, Action<Exception> errorCallback)
        {
            OnApiToken = token =>
            {
                // A reply counts as success only with a non-null token and the NoError value;
                // otherwise the error callback receives a message containing the error enum name.
                // Either callback may be null.
                if (token.Token == null || token.Error != TransitionApiToken.ErrorEnum.NoError)
                {
                    if (errorCallback != null)
                        errorCallback(new Exception("Unable to get token from transition: error " + token.Error));
                }
                else
                {
                    if (tokenCallback != null)
                        tokenCallback(new ApiToken(token.Token));
                }
            };

            OnApiTokenError = (e) =>
            {
                if (errorCallback != null)
                    errorCallback(new Exception(e));
            };
            
            // A service id equal to the fallback game id 17 is sent as a plain game request with
            // no service id.
            if (serviceId == 17)
            {
                RequestApiToken(m_gameId);
            }
            else
            {
                RequestApiToken(m_gameId, serviceId);
            }

            return true;
        }

        #region Private Methods

        /// <summary>
        /// Open the TCP connection and prepare callbacks
        /// </summary>
        /// <param name="port">port</param>
        void Open(int port)
        {
            // Incoming bytes are decoded as UTF-8 and parsed as JSON; parse failures and replies
            // without "_msg_id" are only logged and never passed to the error handler.
            m_connection.SendDataCallback += b =>
                                             {
                                                 var message = m_encoder.GetString(b);
                                                 Debug.Log("Received from Transition: " + b.Length + " bytes");
                                                 try
                                                 {
                                                     var jsonMessage = JObject.Parse(message);
                                                     JToken id;
                                                     if (jsonMessage.TryGetValue("_msg_id", out id))
                                                     {
                                                         switch (id.ToString())
                                                         {
                                                             case "API_TOKEN":
                                                                 // The reply is deserialized into TransitionApiToken
                                                                 // and handed to the pending handler, and then the
                                                                 // handler is cleared.
                                                                 var apiToken = jsonMessage.ToObject<TransitionApiToken>();
                                                                 OnApiToken.SafeInvoke(apiToken);
                                                                 OnApiToken = null;
                                                                 break;
                                                             case "ERROR":
                                                                 // ERROR replies go to the pending error handler,
                                                                 // with the full raw message appended.
                                                                 var error ="Error received from transition: " + message;
                                                                 Debug.LogError(error);
                                                                 OnApiTokenError.SafeInvoke(error);
                                                                 OnApiTokenError = null;
                                                                 break;
                                                             default:
                                                                 Debug.Log("Transition msg not handled: " + id);
                                                                 break;
                                                         }
                                                     }
                                                     else
                                                     {
                                                         Debug.LogError("Error on transition handling: no _msg_id field in answer");
                                                     }
                                                 }
                                                 catch (Exception exception)
                                                 {
                                                     Debug.LogError("Error on transition handling: " + exception.Message);
                                                 }
                                             };

            // A socket error resets both state flags and is logged; the pending token handlers are
            // not called.
            m_connection.ChannelErrorCallback += errorEvent =>
                                                 {
                                                     m_opened = false;
                                                     m_opening = false;
                                                     Debug.LogWarning("TransitionConnection: Error in the socket: " + errorEvent.Message + " - " + errorEvent.ErrorType);
                                                 };
            m_connection.ChannelOpenedCallback += () =>
                                                  {
                                                      m_opened = true;
                                                      m_opening = false;
                                                      // The pump coroutine starts only once the channel is
                                                      // open.
                                                      m_behaviour.StartCoroutine(Update());
                                                  };
            // Connects to the loopback address, so the launcher must run on the same machine.
            m_connection.Open(new IPEndPoint(IPAddress.Loopback, port));
        }

        /// <summary>
        /// Gets API token for application or service id
        /// </summary>
        /// <param name="gameId">TransitionAppId</param>
        /// <param name="serviceId">serviceId</param>
        void RequestApiToken(TransitionGameId gameId, int? serviceId = null)
        {
            Debug.LogWarning("Trying to connect to updater");
            var message = new StringBuilder(100);
            message.Append('{');
            message.Append(@"""_msg_id"":""REQUEST_API_TOKEN""");
            message.Append(",");
            // With a numeric game id, a service id replaces the game id: service 5 sends
            // {"_msg_id":"REQUEST_API_TOKEN","game_id":5}, and with no service id it sends
            // "game_id":17. A string id stays quoted and the service id is added after it, as in
            // "game_id":"x","service_id":5.
            if (!gameId.UseStringAppId)
            {
                if (serviceId != null)
                    message.Append(new TransitionGameId(serviceId.Value).SerializedString);
                else
                    message.Append(gameId.SerializedString);
            }
            else
            {
                message.Append(gameId.SerializedString);
                if (serviceId != null)
                    message.AppendFormat(",\"service_id\":{0}", serviceId.Value);
            }
            message.Append('}');

            Send(message.ToString());
        }

        /// <summary>
        /// Core method which is called once a frame to handle network updates
        /// </summary>
        IEnumerator Update()
        {
            // Update is called once a frame
            while (m_connection != null)
            {
                // Pumps the socket each frame, but only while connected; the loop runs as long as
                // the hosting behaviour does, because m_connection never becomes null.
                if (m_connection.Connected())
                {
                    m_connection.Update();
                }
                yield return null;
            }
        }

        /// <summary>
        /// Sends message to launcher
        /// </summary>
        /// <param name="msg">message serialized in Json</param>
        void Send(String msg)
        {
            Debug.Log("Sending to transition: " + msg);
            // The JSON text goes out as UTF-8 bytes, after the full text is logged.
            m_connection.Send(m_encoder.GetBytes(msg));
        }
        #endregion
    }

    /// <summary>
    /// Target type for API_TOKEN replies; NoError is the only Error value treated as success.
    /// </summary>
    class TransitionApiToken
    {
        public string Token { get; set; }
        public ErrorEnum Error { get; set; }
        public enum ErrorEnum
        {
            NoError,
            AuthenticationFailed,
            AuthenticationDeclined,
            AuthenticatorRequired,
            AccountBanned,
            AccountLocked,
            AccountDeleted,
            IPBlacklisted,
            ServerUnreachable,
            UnknownError

        }
    }
}
