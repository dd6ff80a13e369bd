/*
 * Builds GeneralRequest objects for pet actions under /pet/, with one static method per action.
 * Each method makes a new request, sets its action, creates an xparams list and appends its
 * arguments in declaration order. Methods without parameters, such as enterCage or unFollow,
 * return a request with an empty list. No argument is validated or transformed, and no field is
 * shared, so calls are independent of each other.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PetService
	{
		/// <summary>
		/// Empty constructor; all members are static.
		/// </summary>
		public PetService()
		{
		}
		
		public static GeneralRequest enterCage ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/enterCage";
			// The list is created even though nothing is added, so the request carries an xparams
			// with zero elements.
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// size is boxed as an int in position 0.
		/// </summary>
		public static GeneralRequest expandCapability (int size)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/expandCapability";
			req.xparams = new List<object>();
			req.xparams.Add(size);
			return req;
		}
		
		/// <summary>
		/// lineupInfo is added as one string; its layout is not built or parsed here.
		/// </summary>
		public static GeneralRequest lineupUpdate (string lineupInfo)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/lineupUpdate";
			req.xparams = new List<object>();
			req.xparams.Add(lineupInfo);
			return req;
		}
		
		public static GeneralRequest defaultLineup ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/defaultLineup";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest show (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/show";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		/// <summary>
		/// aiInfos is also passed through as a single opaque string.
		/// </summary>
		public static GeneralRequest ai (string aiInfos)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/ai";
			req.xparams = new List<object>();
			req.xparams.Add(aiInfos);
			return req;
		}
		
		public static GeneralRequest view (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/view";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		/// <summary>
		/// allocateCase is a string, not a number, and follows the pet id.
		/// </summary>
		public static GeneralRequest allocate (string playerPetId, string allocateCase)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/allocate";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			req.xparams.Add(allocateCase);
			return req;
		}
		
		public static GeneralRequest resetSkillPoint (string playerPetId, int skillSeriesId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/resetSkillPoint";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			req.xparams.Add(skillSeriesId);
			return req;
		}
		
		/// <summary>
		/// Seven arguments fill seven xparams positions: 0 yinPlayerPetId, 1 yangPlayerPetId, 2
		/// strSkills, 3 strResult, 4 lockPlayerPetId, 5 selectNature as int, 6 cashIntimate as
		/// bool. The first five are strings, so passing them in the wrong order still compiles. A
		/// null lockPlayerPetId is added as a null element, not skipped.
		/// </summary>
		public static GeneralRequest petCompose (string yinPlayerPetId, string yangPlayerPetId, string strSkills, string strResult, string lockPlayerPetId, int selectNature, bool cashIntimate)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/petCompose";
			req.xparams = new List<object>();
			req.xparams.Add(yinPlayerPetId);
			req.xparams.Add(yangPlayerPetId);
			req.xparams.Add(strSkills);
			req.xparams.Add(strResult);
			req.xparams.Add(lockPlayerPetId);
			req.xparams.Add(selectNature);
			req.xparams.Add(cashIntimate);
			return req;
		}
		
		/// <summary>
		/// Pet id first, then the int item id.
		/// </summary>
		public static GeneralRequest studySkill (string strPetId, int itemId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/studySkill";
			req.xparams = new List<object>();
			req.xparams.Add(strPetId);
			req.xparams.Add(itemId);
			return req;
		}
		
		public static GeneralRequest drop (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/drop";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		/// <summary>
		/// Takes the same single id as replaceQualification and differs only in its path.
		/// </summary>
		public static GeneralRequest refreshQualification (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/refreshQualification";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		public static GeneralRequest replaceQualification (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/replaceQualification";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		public static GeneralRequest petGrowthEnter ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/petGrowthEnter";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// openPetGrowthHole and resetPetGrowthHole both send just the int holeId.
		/// </summary>
		public static GeneralRequest openPetGrowthHole (int holeId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/openPetGrowthHole";
			req.xparams = new List<object>();
			req.xparams.Add(holeId);
			return req;
		}
		
		public static GeneralRequest resetPetGrowthHole (int holeId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/resetPetGrowthHole";
			req.xparams = new List<object>();
			req.xparams.Add(holeId);
			return req;
		}
		
		/// <summary>
		/// Order is playerPetId, holeId, toolId; the two ints can be swapped without a compile
		/// error.
		/// </summary>
		public static GeneralRequest petGrowth (string playerPetId, int holeId, int toolId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/petGrowth";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			req.xparams.Add(holeId);
			req.xparams.Add(toolId);
			return req;
		}
		
		public static GeneralRequest follow (string playerPetId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/follow";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			return req;
		}
		
		public static GeneralRequest unFollow ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/unFollow";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// Takes an int petId, unlike most methods here, which take a string playerPetId.
		/// </summary>
		public static GeneralRequest call (int petId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/call";
			req.xparams = new List<object>();
			req.xparams.Add(petId);
			return req;
		}
		
		public static GeneralRequest autoMaxPetCage ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/autoMaxPetCage";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// Mixed types, so xparams becomes [id as string, petId as int].
		/// </summary>
		public static GeneralRequest surrender (string id, int petId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/surrender";
			req.xparams = new List<object>();
			req.xparams.Add(id);
			req.xparams.Add(petId);
			return req;
		}
		
		/// <summary>
		/// The master id always goes first. secondaryPlayerPetIds is one string element, so several
		/// ids must already be combined before the call.
		/// </summary>
		public static GeneralRequest devour (string masterPlayerPetId, string secondaryPlayerPetIds)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/pet/devour";
			req.xparams = new List<object>();
			req.xparams.Add(masterPlayerPetId);
			req.xparams.Add(secondaryPlayerPetIds);
			return req;
		}
	}
}
