using System.Collections.Generic;

namespace ZALVETIA.Platform.Systems.Progression
{
    public class AchievementLinker
    {
        /// <summary>
        /// One achievement, by its code as listed in AchievementInformation.Codes, and the codes
        /// of the achievements linked to it.
        /// </summary>
        [System.Serializable]
        public class Linker
        {
            public string code;
            public List<string> links = new List<string>();
        }
    }
}
