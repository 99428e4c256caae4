/*
 * Starts web requests for CMS items, news, forum topics and forum posts against the URL that
 * GameSingleton returns for the Haapi key, in the lowercase boot language code. Each public
 * Request method builds a request object with three callbacks and then runs its Execute coroutine
 * on the GameSingleton instance, so results arrive later rather than on return. On success the
 * private handlers take the list out of the response wrapper and hand it to the caller. CMS or
 * forum error responses and status errors are passed unchanged to their own callbacks.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.Cms;
using Assets.Code.Core.Haapi.Forum;
using Assets.Code.Core.Haapi.model;
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.Haapi.model.Forum;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.Haapi
{
    public static class HaapiManager
	{
	    /// <summary>
	    /// Re-read on every access, so each request uses the URL current at the moment it is built.
	    /// </summary>
	    private static string HaapiUrl => GameSingleton.GetUrl(KrosmagaUrls.HaapiUrl);
	    /// <summary>
	    /// The boot language code, lowercased, read anew for each request and sent with it.
	    /// </summary>
	    private static string LangCode => GameSingleton.Instance.BootLanguage.code.ToLower();

	    /// <summary>
	    /// Selects which CMS template name getCmsTemplate sends; each member maps to one of the
	    /// string constants below.
	    /// </summary>
	    public enum CmsNewsTemplate
		{
            HOMEPAGE,
            ZAAP,
            CHANGELOG,
            NEWS
		}

        private static string CMS_HOME_TEMPLATE = "NEWS_HOMEPAGE";
        private static string CMS_ZAAP_TEMPLATE = "NEWS_ZAAP";
        private static string CMS_NEWS_TEMPLATE = "NEWS";
        private static string CMS_CHANGELOG_TEMPLATE = "CHANGELOG";
	    /// <summary>
	    /// Site name sent with CMS requests; the forum requests send FORUM_SITE instead.
	    /// </summary>
	    private static string CMS_SITE = "KROSMAGA";

	    private static string FORUM_SITE = "krosmaga";



        /// <summary>
        /// Fetches one page of CMS items for the given template, with page and count passed to the
        /// request unchanged. The callbacks fire later from the coroutine, after this method has
        /// returned.
        /// </summary>
        public static void RequestItems(Action<List<Item>> onSuccess, Action<CmsErrorResponse> onFailure, Action<HaapiShopStatusError> onError, CmsNewsTemplate template, int page, int count)
        {
            HaapiCmsItemsList request = new HaapiCmsItemsList(HaapiUrl, CMS_SITE, getCmsTemplate(template), LangCode, page, count, (result) => {OnItemList(result,onSuccess);},
                (result) => { OnCmsError(result,onFailure);}, (result) =>{ OnHaapiStatusError(result,onError);});
             
            // The request does nothing until its Execute coroutine is started here.
            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        /// <summary>
        /// Same flow as RequestItems but for news, with no template argument.
        /// </summary>
        public static void RequestNews(Action<List<New>> onSuccess, Action<CmsErrorResponse> onFailure, Action<HaapiShopStatusError> onError, int page, int count)
        {
            var request = new HaapiCmsNewsList(HaapiUrl, CMS_SITE, LangCode, page, count, (result) => { OnNewList( result, onSuccess);},
                (result) => { OnCmsError(result,onFailure);}, (result) => {OnHaapiStatusError(result,onError);});

            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        /// <summary>
        /// Unwraps the item list so callers never handle the response wrapper.
        /// </summary>
        private static void OnItemList(ItemResponse result, Action<List<Item>> onSuccess)
        {
            onSuccess.SafeInvoke(result.items);
        }

        private static void OnNewList(NewResponse result, Action<List<New>> onSuccess)
        {
            onSuccess.SafeInvoke(result.news);
        }

        private static void OnCmsError(CmsErrorResponse result, Action<CmsErrorResponse> onFailure)
        {
            onFailure.SafeInvoke(result);
        }

        /// <summary>
        /// Fetches a page of topics in thread threadId; failures carry a ForumErrorResponse rather
        /// than a CMS one.
        /// </summary>
        public static void RequestTopics(Action<List<Topic>> onSuccess, Action<ForumErrorResponse> onFailure, Action<HaapiShopStatusError> onError, int threadId, int page, int count)
        {
            HaapiForumTopicList request = new HaapiForumTopicList(HaapiUrl, "todo", FORUM_SITE, LangCode, threadId, page, count, null, (result) => {OnTopicList(result,onSuccess);},
                (result) => { OnForumError(result,onFailure);}, (result) => {OnHaapiStatusError(result,onError);});
             
            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        /// <summary>
        /// Fetches a page of posts in topic topicId, following the same three-callback flow as
        /// RequestTopics.
        /// </summary>
        public static void RequestPost(Action<List<Post>> onSuccess, Action<ForumErrorResponse> onFailure, Action<HaapiShopStatusError> onError, int topicId, int page, int count)
        {
            var request = new HaapiForumPostList(HaapiUrl, "todo", FORUM_SITE, LangCode, topicId, page, count, null, (result) => { OnPostList( result, onSuccess);},
                (result) => { OnForumError(result,onFailure);}, (result) => { OnHaapiStatusError(result,onError);});

            GameSingleton.Instance.StartCoroutine(request.Execute());
        }

        private static void OnTopicList(TopicResponse result, Action<List<Topic>> onSuccess)
        {
            onSuccess.SafeInvoke(result.topics);
        }

        private static void OnPostList(PostResponse result, Action<List<Post>> onSuccess)
        {
            onSuccess.SafeInvoke(result.postss);
        }


        private static void OnForumError(ForumErrorResponse error, Action<ForumErrorResponse> onFailure)
        {
            onFailure.SafeInvoke(error);
        }

        /// <summary>
        /// Shared by all four request kinds: status errors reach the caller unchanged.
        /// </summary>
        private static void OnHaapiStatusError(HaapiShopStatusError error, Action<HaapiShopStatusError> onError)
        {
            onError.SafeInvoke(error);
        }

        
        /// <summary>
        /// Maps the enum to the template name the CMS expects; for example, ZAAP gives NEWS_ZAAP. A
        /// value outside the four members falls through to an empty template name.
        /// </summary>
        private static string getCmsTemplate(CmsNewsTemplate template)
        {
            switch(template)
            {
                case CmsNewsTemplate.HOMEPAGE:
                {
                    return CMS_HOME_TEMPLATE;
                }
                case CmsNewsTemplate.ZAAP:
                {
                    return CMS_ZAAP_TEMPLATE;
                }
                case CmsNewsTemplate.CHANGELOG:
                {
                    return CMS_CHANGELOG_TEMPLATE;
                }
                case CmsNewsTemplate.NEWS:
                {
                    return CMS_NEWS_TEMPLATE;
                }
            }
            return string.Empty;
        }
	}
}
