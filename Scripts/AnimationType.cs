/*
 * Names the animation clips that characters play as public static strings and maps every one of
 * them to the WrapMode it should use, so callers can look up a clip's looping by name in
 * animationDic. Each value is the clip name itself, not an index. The dictionary is filled once,
 * when the class is first touched, from the values the constants hold at that moment.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationType
{
	/// <summary>
	/// These fields are not readonly; reassigning one later changes the name callers pass around
	/// but not the key already stored in animationDic.
	/// </summary>
	public static string ANIM_IDLE = "idle";
	public static string ANIM_RUN = "run";
	public static string ANIM_HIT = "hit";
	public static string ANIM_PANT = "pant";
	public static string ANIM_DIE = "die";
	public static string ANIM_DODGE = "dodge";
	/// <summary>
	/// Of the five attack clips, the two travel clips (attackmove_01 and attackmoveback_01) loop in
	/// animationDic, while the ready, strike and return clips play once.
	/// </summary>
	public static string ANIM_ATTACKMOVEREADY_01 = "attackmoveready_01"; 
	public static string ANIM_ATTACKMOVE_01 = "attackmove_01"; 
	public static string ANIM_ATTACK_01 = "attack_01"; 
	public static string ANIM_ATTACKMOVEBACK_01 = "attackmoveback_01"; 
	public static string ANIM_ATTACKRETURN_01 = "attackreturn_01"; 
	
	public static string ANIM_SKILL_01 = "skill_01"; 
	public static string ANIM_WIN = "win"; 
	
	//主城按钮上使用的动作
	public static string ANIM_TALK = "talk";
	public static string ANIM_WALK = "walk";
	public static string ANIM_DENY = "deny";
	public static string ANIM_SURE = "sure";
	public static string ANIM_THINK = "think";
	public static string ANIM_PROBE = "probe";
	public static string ANIM_SENE = "send";
	public static string ANIM_RECEIVE = "receive";
	
	//场景动作
	public static string ANIM_KEEPCROUCH = "keepCrouch";
	public static string ANIM_FIREKEEP = "fireKeep";
	public static string ANIM_KEEPSIT = "keepSit";
	/// <summary>
	/// This differs from ANIM_KEEPSIT only by letter case. The dictionary uses the default
	/// case-sensitive comparer, so both are separate keys, and each must match its clip name
	/// exactly.
	/// </summary>
	public static string ANIM_KEEPSIT_2 = "KeepSit";
	public static string ANIM_ZUOZI = "zuozi";
	public static string ANIM_YUN = "yun";
	public static string ANIM_IDLE_01 = "idle_01";
	
	public static string ANIM_STAND = "stand";
	public static string ANIM_FAIND = "faind";
	public static string ANIM_DODGE_B = "dodge_b";
	public static string ANIM_ASSIT_B = "assit_b";
	public static string ANIM_LIFTHEAD_B = "lifthead_b";
	public static string ANIM_CALMDOWN_B = "calmdown_b";
	public static string ANIM_ZUIJIU = "zuijiu";
	public static string ANIM_LOSE_B = "lose_b";
	public static string ANIM_HUIJIANXIANGQIAN_B = "huijianxiangqian_b";
	public static string ANIM_DISABLE = "disable";	
	public static string ANIM_DISABLE01 = "disable01";	 
	public static string ANIM_RODSTANDBY_B = "rodstandby_b";
	public static string ANIM_UPSET_B = "upset_b";
	public static string ANIM_GNASH_B = "gnash_b";
	public static string ANIM_TAIL_B = "tail_b";
	public static string ANIM_CIRCLE_B = "circle";
	public static string ANIM_KNEEL_B = "kneel_b";
	/// <summary>
	/// ANIM_DIE is ClampForever in animationDic, but this clip is mapped to Loop.
	/// </summary>
	public static string DIE2 = "die2";
	public static string SCENESTANDBY = "SceneStandby";
	public static string SIT = "sit";

	public static string SUICIDE = "suicide";
	public static string SAD_B = "sad_b";
	public static string SEND_B = "send_b";

	public static string IMMOR_b = "immor_b";
	public static string WEAK_b = "weak_b";
	public static string THINK_b = "think_b";
	public static string LOWDOWN_b = "lowdown_b";

	/// <summary>
	/// Static initializers run in textual order, so this map must stay below the constants; placed
	/// above them, every key would still be null and Add would throw during type initialization, as
	/// would two constants with equal values. Loop repeats a clip, Once plays it a single time, and
	/// ClampForever holds the last frame, so die, faind and suicide keep their final pose.
	/// </summary>
	public static readonly Dictionary<string, WrapMode>  animationDic = new Dictionary<string, WrapMode>{
		{ANIM_IDLE, WrapMode.Loop},
		{ANIM_RUN, WrapMode.Loop},
		{ANIM_HIT, WrapMode.Once},
		{ANIM_PANT, WrapMode.Loop},
		{ANIM_DIE, WrapMode.ClampForever},
		{ANIM_FAIND, WrapMode.ClampForever},
		{ANIM_DODGE, WrapMode.Once},
		{ANIM_ATTACKMOVEREADY_01, WrapMode.Once},
		{ANIM_ATTACKMOVE_01, WrapMode.Loop},
		{ANIM_ATTACK_01, WrapMode.Once},
		{ANIM_ATTACKMOVEBACK_01, WrapMode.Loop},
		{ANIM_ATTACKRETURN_01, WrapMode.Once},
		{ANIM_SKILL_01, WrapMode.Once},
		{ANIM_WIN, WrapMode.Once},
		{ANIM_TALK, WrapMode.Once},
		{ANIM_WALK, WrapMode.Loop},
		{ANIM_DENY, WrapMode.Once},
		{ANIM_SURE, WrapMode.Once},
		{ANIM_THINK, WrapMode.Once},
		{ANIM_PROBE, WrapMode.Once},
		{ANIM_SENE, WrapMode.Once},
		{ANIM_RECEIVE, WrapMode.Once},
		{ANIM_IDLE_01, WrapMode.Loop},
		{ANIM_KEEPCROUCH, WrapMode.Loop},
		{ANIM_FIREKEEP, WrapMode.Loop},
		{ANIM_KEEPSIT, WrapMode.Loop},
		{ANIM_KEEPSIT_2, WrapMode.Loop},
		{ANIM_ZUOZI, WrapMode.Loop},
		{ANIM_YUN, WrapMode.Loop},
		{ANIM_STAND, WrapMode.Loop},
		{ANIM_DODGE_B, WrapMode.Loop},
		{ANIM_ASSIT_B, WrapMode.Loop},
		{ANIM_LIFTHEAD_B, WrapMode.Loop},
		{ANIM_CALMDOWN_B, WrapMode.Loop},
		{ANIM_ZUIJIU, WrapMode.Loop},
		{ANIM_LOSE_B, WrapMode.Loop},
		{ANIM_HUIJIANXIANGQIAN_B, WrapMode.Loop},
		{ANIM_DISABLE, WrapMode.Loop},
		{ANIM_DISABLE01, WrapMode.Loop},
		{ANIM_RODSTANDBY_B, WrapMode.Loop},
		{ANIM_UPSET_B, WrapMode.Loop},
		{ANIM_GNASH_B, WrapMode.Loop},
		{ANIM_TAIL_B, WrapMode.Loop},
		{ANIM_CIRCLE_B, WrapMode.Loop},
		{ANIM_KNEEL_B, WrapMode.Loop},
		{DIE2, WrapMode.Loop},
		{SCENESTANDBY, WrapMode.Loop},
		{SIT, WrapMode.Loop},
		{SUICIDE, WrapMode.ClampForever},
		{SAD_B, WrapMode.Loop},
		{SEND_B, WrapMode.Loop},
		{IMMOR_b, WrapMode.Loop},
		{WEAK_b, WrapMode.Loop},
		{THINK_b, WrapMode.Loop},
		{LOWDOWN_b, WrapMode.Loop},
	};
}
