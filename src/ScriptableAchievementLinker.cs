/*
 * Editor-created asset whose only content is a serialized list of AchievementLinker.Linker
 * entries. Link returns that same list, not a copy.
 */
using UnityEngine;
using System.Collections.Generic;
namespace ZALVETIA.Platform.Systems.Progression
{
    [System.Serializable]
    [CreateAssetMenu(fileName = "AchievementLinker", menuName = "Syvebex/Platform/Progression/Achievement Linker", order = 32)]
    public class ScriptableAchievementLinker : ScriptableObject
    {
        [SerializeField]
        private List<AchievementLinker.Linker> _links = new List<AchievementLinker.Linker>();
        public List<AchievementLinker.Linker> Link { get { return _links; } }
    }

}
