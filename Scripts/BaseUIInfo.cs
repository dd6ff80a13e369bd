/// <summary>
/// Base of the red-dot models: GetDataByService stores the chain callback,
/// CallBackWhenSerivceFinish invokes it when set, and ClearData does nothing.
/// </summary>
public class BaseUIInfo
{
	public CallBackServiceFinish _callBackServiceFinish;
	
	public delegate void CallBackServiceFinish ();

	public virtual void GetDataByService (CallBackServiceFinish callBack)
	{
		_callBackServiceFinish = callBack;
	}
	
	public virtual void CallBackWhenSerivceFinish ()
	{		
		if (_callBackServiceFinish != null) {
			_callBackServiceFinish ();	
		}
	}
	
	public virtual void ClearData ()
	{
	
	}
}
