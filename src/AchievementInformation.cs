/*
 * Holds, as an editor-created asset, a list of achievement codes and per-platform tables that pair
 * a code with that platform's identifier. The identifier is a string, long or int depending on the
 * platform. Unity serializes each table as an array of code/value carrier objects. Each dictionary
 * property builds a fresh lookup keyed by code from its array on every read, so reading it in a
 * loop rebuilds the map each time.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ZALVETIA.Platform.Systems.Progression
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "Achievements", menuName = "Syvebex/Platform/Progression/Achievement Information", order = 31)]
    public class AchievementInformation : ScriptableObject
    {
        [SerializeField]
        private List<string> _achievementCodes = new List<string>();
        [SerializeField]
        private StringCarrier[] _steam = new StringCarrier[0];
        [SerializeField]
        private LongCarrier[] _discord = new LongCarrier[0];
        [SerializeField]
        private StringCarrier[] _gog = new StringCarrier[0];
        [SerializeField]
        private IntCarrier[] _ps4 = new IntCarrier[0];
        [SerializeField]
        private StringCarrier[] _xbox = new StringCarrier[0];
        [SerializeField]
        private StringCarrier[] _oculus = new StringCarrier[0];
        /// <summary>
        /// Generic code/value pair; the non-generic subclasses below are the element types the
        /// serialized arrays actually store.
        /// </summary>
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
        /// <summary>
        /// Returns the stored list itself rather than a copy, so edits made through it change the
        /// asset's data in memory.
        /// </summary>
        public List<string> Codes { get { return _achievementCodes; } }
        public Dictionary<string, string> SteamDictionary { get { return CreateDictionary(_steam); } }
        public Dictionary<string, long> DiscrodDictionary { get { return CreateDictionary(_discord); } }
        public Dictionary<string, string> GOGDictionary { get { return CreateDictionary(_gog); } }
        public Dictionary<string, int> PS4Dictionary { get { return CreateDictionary(_ps4); } }
        public Dictionary<string, string> XboxDictionary { get { return CreateDictionary(_xbox); } }
        public Dictionary<string, string> OculusDictionary { get { return CreateDictionary(_oculus); } }
        /// <summary>
        /// Takes the subclass arrays through C# array covariance, which works because every carrier
        /// is a class. Copies each carrier's code and value into a new dictionary, and a null array
        /// yields an empty one. Dictionary.Add throws if two carriers share a code or a code is
        /// null, so each platform table needs unique, non-null codes: carriers ("a", "X") and ("b",
        /// "Y") give two entries, while two "a" entries throw.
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
