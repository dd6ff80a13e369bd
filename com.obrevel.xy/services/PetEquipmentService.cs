/*
 * Builds request objects for pet equipment actions. Each static method creates a new
 * GeneralRequest, sets its action to a path under /petEquipment/, and appends its arguments to
 * xparams in declaration order. Nothing is sent or checked here; the request is returned to the
 * caller. No state is shared between calls, so the methods can be called in any order.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PetEquipmentService
	{
		/// <summary>
		/// Empty constructor; every method is static, so no instance is needed to build a request.
		/// </summary>
		public PetEquipmentService()
		{
		}
		
		public static GeneralRequest wear (string playerPetId, string index)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/wear";
			// Each request gets its own new list, so two requests never share an argument list.
			req.xparams = new List<object>();
			// Arguments are not validated; a null string is added as a null element rather than
			// rejected.
			req.xparams.Add(playerPetId);
			req.xparams.Add(index);
			return req;
		}
		
		/// <summary>
		/// playerEquipmentIds is added as a single element, so several ids must already be combined
		/// into one string before the call; its format is not parsed here.
		/// </summary>
		public static GeneralRequest takeoff (string playerPetId, string playerEquipmentIds)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/takeoff";
			req.xparams = new List<object>();
			req.xparams.Add(playerPetId);
			req.xparams.Add(playerEquipmentIds);
			return req;
		}
		
		/// <summary>
		/// cash is boxed into the object list as a bool, giving xparams [playerEquipmentId, cash];
		/// false is still sent as an element.
		/// </summary>
		public static GeneralRequest identify (string playerEquipmentId, bool cash)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/identify";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(cash);
			return req;
		}
		
		public static GeneralRequest mixGem (int itemId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/mixGem";
			req.xparams = new List<object>();
			req.xparams.Add(itemId);
			return req;
		}
		
		/// <summary>
		/// Builds the same one-string list as autoCompose; the two differ only in their action
		/// path.
		/// </summary>
		public static GeneralRequest compose (string itemIds)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/compose";
			req.xparams = new List<object>();
			req.xparams.Add(itemIds);
			return req;
		}
		
		public static GeneralRequest autoCompose (string itemIds)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/autoCompose";
			req.xparams = new List<object>();
			req.xparams.Add(itemIds);
			return req;
		}
		
		/// <summary>
		/// Three elements in order: id, index, position. Index and position are both ints, so
		/// swapping them still compiles, and callers must keep this order.
		/// </summary>
		public static GeneralRequest embedGem (string playerEquipmentId, int index, int position)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/embedGem";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(index);
			req.xparams.Add(position);
			return req;
		}
		
		/// <summary>
		/// For example, moveGem("e1", 0, 2) gives xparams ["e1", 0, 2], with the source position
		/// before the target.
		/// </summary>
		public static GeneralRequest moveGem (string playerEquipmentId, int fromPosition, int toPosition)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/moveGem";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(fromPosition);
			req.xparams.Add(toPosition);
			return req;
		}
		
		public static GeneralRequest pickGem (string playerEquipmentId, int position)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/pickGem";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(position);
			return req;
		}
		
		/// <summary>
		/// Keeps the same id-first, flag-last order as identify and star, with propertyId in
		/// position 1.
		/// </summary>
		public static GeneralRequest refresh (string playerEquipmentId, string propertyId, bool cash)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/refresh";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(propertyId);
			req.xparams.Add(cash);
			return req;
		}
		
		public static GeneralRequest decompose (string playerEquipmentId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/decompose";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			return req;
		}
		
		public static GeneralRequest star (string playerEquipmentId, bool cash)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/star";
			req.xparams = new List<object>();
			req.xparams.Add(playerEquipmentId);
			req.xparams.Add(cash);
			return req;
		}
		
		/// <summary>
		/// The source id goes in position 0 and the assist id in position 1. Both are strings, so
		/// swapping them compiles silently.
		/// </summary>
		public static GeneralRequest moveStar (string srcEquipmentId, string assistEquipmentId, bool cash)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/petEquipment/moveStar";
			req.xparams = new List<object>();
			req.xparams.Add(srcEquipmentId);
			req.xparams.Add(assistEquipmentId);
			req.xparams.Add(cash);
			return req;
		}
	}
}
