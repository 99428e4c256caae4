/*
 * Test scene driver for the history UI. It installs a fake connected connection, opens the UI once
 * the game singleton is initialized, and adds a history event with one cause and several receivers
 * from an inspector button.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using Pelnerix.Spin.Connector.Network;
using UnityEngine;


public class HistorySimulator : MonoBehaviour
{
    [SerializeField]
    private HistoryUI m_historyUI;

    [SerializeField]
    private TradingCardAsset m_damageDealer;

    [SerializeField]
    private TradingCardAsset m_damageReceiver;


    [SerializeField]
    [InspectorButton("AddDamage")]
    private bool m_addDamage;

    [SerializeField]
    private int m_nbReceiver = 1;

    private readonly FakeConnection m_connection = new FakeConnection
    {
        ConnectionState = ConnectionStatus.Connected
    };

    private void Awake()
    {
        OmgMain.Connection = m_connection;
    }

    private IEnumerator Start()
    {
        while (!GameSingleton.IsInitialized)
        {
            yield return null;
        }

        m_historyUI.Open();
    }

    /// <summary>
    /// Builds the cause from the damage dealer asset and m_nbReceiver entries from the receiver
    /// asset, each carrying one DamageEvent. With m_nbReceiver at 0, the event has no receivers.
    /// </summary>
    private void AddDamage()
    {
        var cause = new HistoryCardObject(true, 0, m_damageDealer.Id.Value);
        var info = new List<HistoryObject>();
        for (var i = 0; i < m_nbReceiver; i++)
        {
            var histoObject = new HistoryCardObject(false, 0, m_damageReceiver.Id.Value);
            histoObject.AddEffect(new DamageEvent(0, new ValueModif(0, 0, 1), new ValueModif(0,0,1), 0,false,
                new List<GameEvent>()));
            info.Add(histoObject);
        }

        var evt = new HistoryEvent(cause, info);
        m_historyUI.AddEvent(evt);
    }
}
