/*
 * Season asset whose serialized id seeds new SeasonConfigData and names its JSON file; for
 * example, an id of 3 maps to "seasons/3.json".
 */
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Season
{
    /// <summary>
    /// Scriptable object of a configuration for a season
    /// </summary>
    public class SeasonConfig : SerializableData<SeasonConfigData>
    {
        [SerializeField]
        private uint m_id;

        public override SeasonConfigData CreateNewData()
        {
            return new SeasonConfigData { Id = (SeasonId)m_id };
        }

        public override string GetFileName()
        {
            return "seasons/" + m_id + ".json";
        }
    }
}
