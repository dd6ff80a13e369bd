/*
 * Lets any DTO type be handled without writing a subclass: the DTO type and a handler object are
 * given to the constructor, and each message is passed straight to that handler.
 */
using System;
using cn.gecko.broadcast;

public class BaseDtoExcuteListener : BaseDtoListener {

	private Type _clsName;
	private IDtoListenerExcute _excuter;
	public BaseDtoExcuteListener(Type clsName, IDtoListenerExcute excuter)
	{
		_clsName = clsName;
		_excuter = excuter;
	}	
	
	public override void process(System.Object message)
	{
		// The message is forwarded as received, without a cast or a null check.
		_excuter.ExcuteDto(message);
		
	}	
	
	protected override System.Type getDtoClass()
	{
		return _clsName;
	}
	
}
