/*
 * Indexes a serialized list of card movements by key when enabled, and looks movements up, falling
 * back to the key without a card id.
 */
using System.Collections.Generic;
using UnityEngine;

using Assets.Code.Core.Extensions;

[ExecuteInEditMode]
public class CardAnimationMovementDictionnary : ScriptableObject
{
    [SerializeField] List<CardAnimationMovement> m_movements = new List<CardAnimationMovement>();
    readonly Dictionary<CardMovementIdentifier, CardAnimationMovement> movementByName = new Dictionary<CardMovementIdentifier, CardAnimationMovement>();

    void OnEnable()
    {
        Init();
    }

    void OnDisable()
    {
        movementByName.Clear();
    }

    /// <summary>
    /// Null entries are skipped with a warning; for a duplicate key the first movement stays and
    /// later ones are only logged as errors.
    /// </summary>
    void Init()
    {
        movementByName.Clear();
        m_movements.ForEach(m =>
        {
            if(m == null)
            {
                Debug.LogWarning("init card animations: movement unknow: PLEASE, reserialize CardAnimationController dictionnary");
                return;
            }

            if (movementByName.ContainsKey(m.Key))
            {
                Debug.LogError("Movement already exists: " + m.Key);
            }
            else
            {
                movementByName[m.Key] = m;
            }
        });
    }

    public CardAnimationMovement Get(CardMovementIdentifier key, bool strictName = false)
    {
        var res = movementByName.GetIfExists(key, null);
        if(res != null) {
            return res;
        }
        // Unless strictName is set, a miss retries with the card id set to an empty string, so a
        // general movement serves cards that have no specific one.
        return strictName ? null : movementByName.GetIfExists(key.WithCardId(string.Empty), null);
    }
}
