/*
 * Callback target that receives the Texture2D once an HTTP image request answers.
 */
using UnityEngine;

namespace Assets.Code.Core.Haapi.helpers
{
    public interface IHttpImageReceiver
    {
        void OnImageRequestResponse(Texture2D texture, bool reuseCash);
    }
}
