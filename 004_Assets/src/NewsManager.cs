/*
 * Loads news and changelog items and counts the ones newer than the last-seen date saved in player
 * preferences. RequestNews starts two requests. Each request counts as finished on success,
 * failure or error. Only after both finish is the manager initialized and OnInitializationComplete
 * raised. ResetSeenCounter then stores the latest date found, so later loads count only items
 * newer than it.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Haapi.model.Cms;
using Assets.Code.Core.Haapi.model.shop;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Haapi;
using UnityEngine;

public class NewsManager
{
	private bool m_isInit;
	private int m_unseenNewsCount;
	private DateTime m_lastSeenDateTime;
	/// <summary>
	/// Despite its name, this holds the text of the latest item date found after the last-seen
	/// date, starting from the saved last-seen value.
	/// </summary>
	private string m_currentOldestDate;
    private List<Item> m_newsItems = new List<Item>();
    private List<Item> m_changeLogItems = new List<Item>();
	
	public bool IsInitialized { get { return m_isInit; } }
	public bool HasNewsToShow { get { return m_newsItems.Count > 0 || m_changeLogItems.Count > 0; } }
	public List<Item> News { get { return m_newsItems; } }
	public List<Item> ChangeLogss { get { return m_changeLogItems; } }
	public int UnseenNewsCount { get {return m_unseenNewsCount;} }

	public Action OnInitializationComplete;
	public Action OnUpdateSeenCounter;
	
	private bool m_newsLoaded;
	private bool m_changeLogLoaded;

    public void RequestNews()
    {
        // Once both requests have finished, further calls do nothing, so the lists and counter are
        // filled only once.
        if ( m_isInit )
        {
            return;
        }

	    m_unseenNewsCount = 0;
        m_newsItems.Clear();
        m_changeLogItems.Clear();

	    // An unparseable or empty saved date becomes DateTime.MinValue, and every item with a
	    // parseable date then counts as unseen.
	    m_lastSeenDateTime = getDate(PlayerPreferences.LastSeenNewsDate);
	    m_currentOldestDate = PlayerPreferences.LastSeenNewsDate;
	    
	    m_newsLoaded = false;
	    // Both flags are reset before the requests go out, so CheckInitComplete waits for the two
	    // answers.
	    m_changeLogLoaded = false;

        HaapiManager.RequestItems( OnNewsSuccess, OnNewsFail, OnNewsError, HaapiManager.CmsNewsTemplate.NEWS, 1, 6 );
        HaapiManager.RequestItems( OnChangeLogSuccess, OnChangeLogFail, OnChangeLogError, HaapiManager.CmsNewsTemplate.CHANGELOG, 1, 1 );
    }

	public void ResetSeenCounter()
	{
		// Before initialization the latest date is not yet known, so saving here would store the
		// old value.
		if ( !m_isInit )
		{
			Debug.LogError( "[NewsManager] cannot call SetNewsHasSeen before initialization" );
			return;
		}
		
		m_unseenNewsCount = 0;

		// The saved value is the raw date text from an item, which getDate parses again on the
		// next RequestNews.
		PlayerPreferences.LastSeenNewsDate = m_currentOldestDate;
		PlayerPreferences.Save();

		OnUpdateSeenCounter.SafeInvoke();
	}

	private void ParseDates(List<Item> items)
	{
		// Starts from the latest date found so far, so calling this for news and then changelog
		// keeps the latest across both lists.
		var oldestDateTime = getDate(m_currentOldestDate);
		
		for ( int i = 0; i < items.Count; i++ )
		{
			var date = getDate(items[i].date);
			// Only items strictly after the last-seen date count: with last-seen day D and items
			// dated D-1, D+1 and D+2, the count rises by 2 and the D+2 text is kept.
			if ( date.CompareTo(m_lastSeenDateTime) > 0 )
			{
				++m_unseenNewsCount;
				
				if ( date.CompareTo(oldestDateTime) > 0 )
				{
					oldestDateTime = date;
					m_currentOldestDate = items[i].date;
				}
			}
		}
	}
	
    private void OnNewsSuccess( List<Item> items )
    {
	    // Dates are parsed before the items are stored; the order of the two requests' answers
	    // does not change the final count or latest date.
	    ParseDates(items);

        for ( int i = 0; i < items.Count; i++)
        {
            m_newsItems.Add( items[i] );
        }

	    m_newsLoaded = true;

	    CheckInitComplete();
    }

    private void OnChangeLogSuccess( List<Item> items )
    {
	    ParseDates(items);
	    
        for ( int i = 0; i < items.Count; i++)
        {
            m_changeLogItems.Add( items[i] );
        }

	    m_changeLogLoaded = true;

        CheckInitComplete();
    }

    private void OnNewsFail( CmsErrorResponse error )
    {
        Debug.LogWarning("[NewsManager] news request fail");
		// A failed request still marks news as loaded, so initialization completes with an empty
		// news list instead of never finishing.
		m_newsLoaded = true;

		CheckInitComplete();
    }

    private void OnChangeLogFail( CmsErrorResponse error )
    {
        Debug.LogWarning( "[NewsManager] ChangeLog request fail" );
		m_changeLogLoaded = true;
		
        CheckInitComplete();
    }

    private void OnNewsError( HaapiShopStatusError error )
    {
        Debug.LogError("[NewsManager] Haapi error : " + error.status);
		m_newsLoaded = true;
		
        CheckInitComplete();
    }

    private void OnChangeLogError( HaapiShopStatusError error )
    {
        Debug.LogError("[NewsManager] Haapi error : " + error.status);
	    m_changeLogLoaded = true;
	    
        CheckInitComplete();
    }

    private void CheckInitComplete()
    {
        // Recomputed on every callback; it becomes true only for the second of the two requests to
        // finish, and that call raises OnInitializationComplete.
        m_isInit = m_changeLogLoaded && m_newsLoaded;

		if ( m_isInit )
		{
			OnInitializationComplete.SafeInvoke();
		}
    }

    private DateTime getDate(string text)
    {
	    DateTime result;
	    var culture = GameSingleton.Instance.BootLanguage.culture;
	    // Parsing uses the boot language's culture and converts the result to UTC, so a saved date
	    // and an item date compare on the same basis.
	    if (DateTime.TryParse(text, culture, System.Globalization.DateTimeStyles.AdjustToUniversal, out result) == false)
	    {
		    Debug.LogError( "[NewsManager] cannot convert String to DateTime : " + text + " with culture " + culture.Name );
		    // An unparseable item date becomes DateTime.MinValue, which is never after the
		    // last-seen date, so that item is not counted as unseen.
		    return DateTime.MinValue;
	    }
	    return result;
    }
}
