/*
 * Target state that adds hp, mp, a block flag and a cirt flag.
 */
namespace com.obrevel.xy.modules.game.dto
{

    public class ActionState : GameVideoTargetState
   {
        public int hp;
	    public bool block;
	    public bool cirt;
	    public int mp;

	    public ActionState()
	    {
        }
    }
}
