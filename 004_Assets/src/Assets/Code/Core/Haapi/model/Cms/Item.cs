/*
 * Data holder for a content item whose DecodeBaseLine property turns the HTML baseline into plain
 * text. It decodes entities first and then strips anything between angle brackets, caching the
 * result on first read. A null baseline yields an empty string and is not cached.
 */
using System;
using RestSharp.Contrib;
using System.Text.RegularExpressions;

namespace Assets.Code.Core.Haapi.model.Cms
{
    public class Item
    {
        public string image_url;
        public string subtitle;
        public string baseline;
        public string type;
        public string category;
        public string[] sites;
        public int id;
        public string name;
        public string lang;
        public string date;
        public string url;
        public string url_topic;
        private string m_decodedBaseLine;

        public string DecodeBaseLine {
            get {
                if (baseline == null)
                {
                    return String.Empty;
                }
                if (m_decodedBaseLine == null)
                {
                    // Decoding before stripping also removes encoded tags: &lt;b&gt;Hi&lt;/b&gt;
                    // decodes to <b>Hi</b>, which the regex reduces to Hi. The cache is not reset
                    // if baseline changes later.
                    m_decodedBaseLine = HttpUtility.HtmlDecode(baseline);
                    var myRegex = new Regex("<[^>]*>");
                    m_decodedBaseLine = myRegex.Replace(m_decodedBaseLine, String.Empty);
                }
                return m_decodedBaseLine;
            }
        }
    }
}
