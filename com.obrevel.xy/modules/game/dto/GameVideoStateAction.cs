/*
 * Base for state actions that adds nothing to GameVideoAction; the buff, item, defense and trick
 * actions derive from it.
 */
namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 状态动作基类
	 * 是角色，怪宠，绊子，buffer等各类状态的操作动作基类
	 * 角色进场，角色退场，怪宠进场，怪宠退场
	 * 施加buffer、取消buffer、更新buffer，施加绊子，撤销绊子，修改绊子，预约绊子
	 * 以上各种状态动作，都可能引发游戏的动作链。
	 */

    public class GameVideoStateAction : GameVideoAction
   {
	    public GameVideoStateAction()
	    {
        }
}}
