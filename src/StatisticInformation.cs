/*
 * Holds, as an editor-created asset, a list of statistic codes, a separate list of value kinds,
 * and per-platform string tables mapping a code to a platform identifier. Codes and Types return
 * the stored lists directly. Each dictionary property builds a new map from its array on every
 * read.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ZALVETIA.Platform.Systems.Progression
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "Statistics", menuName = "Syvebex/Platform/Progression/Statistic Information", order = 30)]
    public class StatisticInformation : ScriptableObject
    {
        /// <summary>
        /// Value kinds a statistic entry can be marked with in the Types list.
        /// </summary>
        public enum StatType
        {
            Int,
            Float,
            Mask
        }
        [SerializeField]
        private List<string> _statisticCodes = new List<string>();
        /// <summary>
        /// Kept as a list separate from the code list; nothing in this class pairs the two, so any
        /// index-by-index matching rests on the asset data and its readers.
        /// </summary>
        [SerializeField]
        private List<StatType> _statisticType = new List<StatType>();
        [SerializeField]
        private StringCarrier[] _steam = new StringCarrier[0];
        [SerializeField]
        private StringCarrier[] _gog = new StringCarrier[0];
        [SerializeField]
        private StringCarrier[] _xbox = new StringCarrier[0];
        [SerializeField]
        private StringCarrier[] _oculus = new StringCarrier[0];

        [System.Serializable]
        private class Carrier<T>
        {
            public string code;
            public T value;
        }

        [System.Serializable]
        private class StringCarrier : Carrier<string> { }
        [System.Serializable]
        private class LongCarrier : Carrier<long> { }
        [System.Serializable]
        private class IntCarrier : Carrier<int> { }

        public List<string> Codes { get { return _statisticCodes; } }
        public List<StatType> Types { get { return _statisticType; } }
        public Dictionary<string, string> SteamDictionary { get { return CreateDictionary(_steam); } }
        public Dictionary<string, string> GOGDictionary { get { return CreateDictionary(_gog); } }
        public Dictionary<string, string> XboxDictionary { get { return CreateDictionary(_xbox); } }
        public Dictionary<string, string> OculusDictionary { get { return CreateDictionary(_oculus); } }
        /// <summary>
        /// Copies code/value pairs into a new dictionary, returning an empty one for a null array.
        /// Duplicate or null codes make Dictionary.Add throw, so for example two carriers both
        /// coded "x" throw.
        /// </summary>
        private Dictionary<string, T> CreateDictionary<T>(Carrier<T>[] baseInfo)
        {
            var dic = new Dictionary<string, T>();
            if (baseInfo != null)
            {
                for (int i = 0; i < baseInfo.Length; i++)
                {
                    dic.Add(baseInfo[i].code, baseInfo[i].value);
                }
            }
            return dic;
        }
    }
}
