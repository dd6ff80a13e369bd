/*
 * Static definition of a buff. BuffDto and RoundBuffState fetch it from DataCache by buffId, so
 * the id field here is the key those lookups use.
 */
namespace com.obrevel.xy.modules.buff.data
{

    public class Buffer
    {
        /// <summary>
        /// Values for type: None 0, Rate 1, Value 2.
        /// </summary>
        public const int BufferType_None = 0;
        public const int BufferType_Rate = 1;
        public const int BufferType_Value = 2;
        /// <summary>
        /// Values for skillAiType, running from Unknonw at 0 to NoClearInRange at 4.
        /// </summary>
        public const int BufferSkillAiType_Unknonw = 0;
        public const int BufferSkillAiType_Control = 1;
        public const int BufferSkillAiType_Increase = 2;
        public const int BufferSkillAiType_Decrease = 3;
        public const int BufferSkillAiType_NoClearInRange = 4;
        public int id;
        public string name;
        public string description;
        public int type;
        public int skillAiType;
        public string icon;
        public int mutexType;
        public string effect;
        public string mount;
        /// <summary>
        /// hide and clear are plain flags with no logic attached in this class.
        /// </summary>
        public bool hide;
        public bool clear;

	    public Buffer()
	    {
        }
    }
}
