/*
 * Records one game event as an author plus its targets, and lets a later event be folded into this
 * one. TryMergeWith requires matching author Ids and a successful author merge, then merges each
 * incoming target into a same-Id target or appends it.
 */
using System.Collections.Generic;

public class HistoryEvent
{
    public enum Type
    {
        Fight,
        CardPlayed,
        Trigger
    };
    
    protected HistoryObject m_author;

    protected List<HistoryObject> m_targets = new List<HistoryObject>();

    protected Type m_type = Type.Trigger;

    public HistoryEvent(HistoryObject author)
    {
        m_author = author;
    }
    
    public HistoryEvent(HistoryObject author, HistoryObject target)
    {
        m_author = author;
        m_targets = new List<HistoryObject> {target};
    }

    public HistoryEvent(HistoryObject author, List<HistoryObject> targets)
    {
        m_author = author;
        // The caller's list is kept, not copied, so targets appended by TryMergeWith also show up
        // in that list.
        m_targets = targets;
    }

    public HistoryObject Author
    {
        get { return m_author; }
        set { m_author = value; }
    }

    public List<HistoryObject> Targets
    {
        get { return m_targets; }
    }

    public Type EventType
    {
        get { return m_type; }
    }

    public bool TryMergeWith(HistoryEvent giver)
    {
        if (m_author.Id != giver.Author.Id)
        {
            return false;
        }

        // Targets are touched only after the author merge succeeds, so a false return leaves
        // m_targets unchanged.
        if (!m_author.TryMergeWith(giver.Author))
        {
            return false;
        }

        for (int targetID = 0; targetID < giver.Targets.Count; targetID++)
        {
            HistoryObject objectTarget = giver.Targets[targetID];
            bool foundMatchingTarget = false;
            for (int mineTargetID = 0; mineTargetID < m_targets.Count; mineTargetID++)
            {
                if (m_targets[mineTargetID].Id == objectTarget.Id)
                {
                    // Only the first target with this Id is tried; if its merge fails, the giver's
                    // target is appended below, so two targets can share one Id.
                    foundMatchingTarget = m_targets[mineTargetID].TryMergeWith(objectTarget);
                    break;
                }
            }

            if (!foundMatchingTarget)
            {
                m_targets.Add(objectTarget);
            }
        }

        return true;
    }
}
