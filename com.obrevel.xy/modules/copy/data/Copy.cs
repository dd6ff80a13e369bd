/*
 * Definition of a copy with easy and hard variants. Each variant has its own grade gate, fall
 * group id, id list, teleport list, pass pets and item showcase, held in paired fields. toSceneId,
 * exitSceneId and the x, y and radius floats sit beside them with no logic in this class.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.copy.data
{

    public class Copy
    {
        /// <summary>
        /// Values for difficulty: Unknown 0, Easy 1, Hard 2.
        /// </summary>
        public const int CopyDifficultyType_Unknown = 0;
        public const int CopyDifficultyType_Easy = 1;
        public const int CopyDifficultyType_Hard = 2;
        public int id;
        public string name;
        public string description;
        public int minGrade;
        public int minHardGrade;
        /// <summary>
        /// maxCount, like every field here, is a plain value filled from the data row.
        /// </summary>
        public int maxCount;
        public int easyFallGroupId;
        public int hardFallGroupId;
        public List<int> easy;
        public List<int> hard;
        public List<int> easyTeleport;
        public List<int> hardTeleport;
        public int toSceneId;
        public int exitSceneId;
        public float x;
        public float y;
        public float radius;
       
        public List<int> passPets;
        public List<int> hardPassPets;
        public List<int> easyItemIdShowcase;
        public List<int> hardItemIdShowcase;

	    public Copy()
	    {
        }
    }
}
