/*
 * Limits registrations within a sliding time window by keeping one expiration time per accepted
 * registration, in a queue holding at most maxQuantity entries. TryRegister refuses while the
 * queue is full and its oldest entry has not yet expired; otherwise it drops the oldest entry and
 * adds a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Code.Game.UI.FastChat
{
	public class FloodChecker
	{
		private readonly int m_maxQuantity;

		private readonly int m_periodInSeconds;

		private readonly Queue<DateTime> m_expirationDates = new Queue<DateTime>();

		public FloodChecker(int maxQuantity, int periodInSeconds)
		{
			m_maxQuantity = maxQuantity;
			m_periodInSeconds = periodInSeconds;
		}

		private bool IsLimitReached()
		{
			if (m_expirationDates.Count < m_maxQuantity)
			{
				return false;
			}
			DateTime dateTime = m_expirationDates.First();
			return dateTime > DateTime.Now;
		}

		public bool TryRegister()
		{
			if (IsLimitReached())
			{
				return false;
			}
			DateTime expirationDate = DateTime.Now.AddMilliseconds(m_periodInSeconds * 1000);
			if (m_expirationDates.Count >= m_maxQuantity)
			{
				m_expirationDates.Dequeue();
			}
			m_expirationDates.Enqueue(expirationDate);
			return true;
		}
	}
}
