/*
 * Catch-pet action with a trigger and a petId; here petId is a string, unlike the int petId in
 * CatchPetResult.
 */
using System;

namespace com.obrevel.xy.modules.game.dto
{

    /**
	 * 捕捉怪宠动作
	 */

    public class GameVideoCatchPetAction : GameVideoAction
   {
	    public GameVideoActionTrigger trigger;

	    public String petId;

	    public GameVideoCatchPetAction()
	    {
        }

    }
}
