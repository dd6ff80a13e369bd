/*
 * Empty notification; its type alone signals that a cross signup was cancelled.
 */
namespace com.obrevel.xy.modules.cross.dto
{

    public class CancelCrossSignupNotify
   {
	    public CancelCrossSignupNotify()
	    {
    }
    }
}
