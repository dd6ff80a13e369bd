/*
 * Empty base class that PropsParam and SkillParam both extend, giving them a shared type.
 */
namespace com.obrevel.xy.modules.player.data {
	public class LogicParamAdapter {
	}
}
