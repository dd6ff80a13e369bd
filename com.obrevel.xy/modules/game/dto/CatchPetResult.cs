/*
 * Outcome of a catch attempt: a success flag, a string id and an int petId. Reading pet loads the
 * Pet definition from DataCache by petId, not by the string id.
 */
using cn.gecko.broadcast;
using System;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.game.dto
{

    public class CatchPetResult : GeneralResponse
   {
	    public bool success;
	    public int petId;
	    public String id;

	    private Pet _pet;

	    public CatchPetResult()
	    {
        }

	    public Pet pet
	    {
		    get
		    {
			    if (_pet != null)
			    {
				    return _pet;
			    }
                // A null result is not kept and is looked up again on the next read.
                _pet = DataCache.getDtoByCls<Pet>(petId);
			    return _pet;
		    }
		    set
		    {
			    _pet = value;
		    }
	    }
}}
