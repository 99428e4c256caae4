using BestHTTP;
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Assets.Code.Core.Haapi.helpers
{
    /**
 * \brief Représente une image à télécharger depuis une API HTTP.
 */
    public class HttpImage : UnityEngine.UI.RawImage
    {
        /** Url de l'image à charger. */
        private string m_url = null;

        /** Objet de requête encours. */
        private HTTPRequest m_request = null;

        /// <summary>
        /// This callback is never assigned or invoked within this class.
        /// </summary>
        private Action<Texture2D> m_onResult = null;

        public string url
        {
            /**
             * \brief Met à jour l'url de l'image a charger.
             *
             * Le téléchargement démarre si url est non nul, non vide, et différent de
             * l'url actuelle.
             */
            set
            {
                // Setting the same URL again does nothing, so the image is not downloaded a second
                // time.
                if (string.Equals(m_url, value) == true)
                    return;

                m_url = value;
                this.Run();
            }
        }

        /**
         * \brief Déclenche le téléchargement de l'image.
         */
        public void Run()
        {
            m_request = null;

            // A null or empty URL clears the image instead of starting a request.
            if (string.IsNullOrEmpty(m_url) == true)
            {
                this.UpdateTexture(null);
                return;
            }

            // An invalid URL makes the Uri constructor throw; any exception here leaves the image
            // cleared rather than propagating.
            try
            {
                // Préparation de la requête.
                Uri uri = new Uri(m_url);
                // A new request replaces the reference to the previous one without aborting it; the
                // reply to an older request is ignored when it finishes.
                m_request = new HTTPRequest(uri, OnRequestFinished);

                // Et envoi
                m_request.Send();
            }
            catch (Exception)
            {
                UpdateTexture(null);
            }
        }

        /**
         * \brief Traite la réponse au téléchargement, et affiche l'image si celle
         * ci est ok.
         */
        void OnRequestFinished(HTTPRequest originalrequest, HTTPResponse response)
        {
            // The callback can arrive after the component is destroyed; Unity's overloaded ==
            // treats a destroyed object as null, so the callback stops here.
            if (this == null)
                return;

            if (originalrequest != m_request)
                return;

            // Any failure, whether no response or a non-success status, shows the cleared state
            // instead of a broken texture.
            this.UpdateTexture((response != null && response.IsSuccess == true) ? response.DataAsTexture2D : null);
        }

        /**
        * \brief Met à jour la texture à afficher.
        */
        void UpdateTexture(Texture2D t)
        {
            texture = t;

            // With no texture, the image is made fully transparent so no empty white rectangle is
            // drawn.
            if (t == null)
                this.color = Color.clear;
            else
            {
                // The colour fades from its current value to white over half a second. After a
                // clear it starts from transparent, which produces a fade-in.
                LeanTween.value(gameObject, (color1) =>
                {
                    color = color1;
                }, this.color, Color.white, 0.5f); ;
            }
           
        }
    }
}
