using Assets.Code.Game.Offerings;
using Pelnerix.Framework.i18n;

public abstract partial class OfferingItemUI<T>
{
    /// <summary>
    /// Fills the item for an offering: its details (of this item's kind), identifier, name and how
    /// it is obtained, then shows its status. inCollection tells the item it is shown in the
    /// collection rather than as a reward.
    /// </summary>
    public override void Set(Offering offering, bool inCollection)
    {
        m_offering = offering;
        InCollection = inCollection;
        Details = (T)offering.Asset.Data.Details;

        SetTextId(offering.DisplayedIdentifierText());
        SetNameText(i18n.DisplayedName(offering.Asset));
        SetObtentionText(offering);
        SetStatus(offering.Status);
    }
}
