/*
 * Asset wrapping one offering's data. Its serialized uint is exposed as an OfferingId, names the
 * JSON file and seeds new data.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class OfferingAsset : SerializableData<OfferingData>
{
  [SerializeField]
  [NonEditable]
  private uint m_id;
  
  public OfferingId Id
  {
    get { return (OfferingId) m_id; }
  }

  public override OfferingData CreateNewData()
  {
    return new OfferingData((OfferingId) m_id, new BackgroundOfferingDetailsData()) {Id = (OfferingId) m_id};
  }

  public override string GetVisibleName()
  {
    // Shown as the id, a dash and the asset name.
    return Id + " - " + name;
  }

  public override string GetFileName()
  {
    return "offerings/" + m_id + ".json";
  }
}
