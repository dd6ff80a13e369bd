/*
 * Carries a numberEffectId and a value; the two constants label Hp as 0 and Mp as 1.
 */
namespace com.obrevel.xy.modules.buff.dto
{
    public class NumberEffectDto
   {
	    public const int NumberEffectType_Hp = 0;
	    public const int NumberEffectType_Mp = 1;
	    public int numberEffectId;
	    public int value;

	    public NumberEffectDto()
	    {
        }
    }
}
