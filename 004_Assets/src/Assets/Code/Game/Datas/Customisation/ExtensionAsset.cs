/*
 * Unity-serialized asset for one customisation extension: the stored uint gives the typed id and
 * the JSON path under extension/, and new data starts with that id.
 */
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Customisation
{
    public class ExtensionAsset : SerializableData<Extension>
    {
        [NonEditable] [SerializeField] private uint m_uuid;

        public override string GetFileName()
        {
            return "extension/" + m_uuid + ".json";
        }

        public override Extension CreateNewData()
        {
            return new Extension {Id = Id};
        }

        public ExtensionId Id => (ExtensionId) m_uuid;
    }
}
