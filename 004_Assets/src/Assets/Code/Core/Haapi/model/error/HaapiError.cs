/*
 * HaapiError pairs a status code with an i18n message key, and HasError is true for codes of 300
 * and up. TranslatedError holds a key and text.
 */
using Pelnerix.Framework.i18n;

namespace Assets.Code.Core.Haapi.model.error
{
    public class HaapiError
    {
        public int StatusCode;
        public i18nTextKey Message;

        public bool HasError
        {
            get { return StatusCode > 299; }
        }
    }

    public class TranslatedError
    {
        public string key;
        public string text;
    }
}
