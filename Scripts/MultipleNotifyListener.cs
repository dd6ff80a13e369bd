/*
 * Lets one IDtoListenerExcute receive several DTO types. AddNotify queues types, Start registers
 * each one through ListenerRegister.regDtoExcuter with this object as target and keeps the
 * returned processors, and ExcuteDto passes each DTO on. Stop removes those processors and nulls
 * every field, so the instance cannot be started again.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 同时监听多个消息的类型
/// </summary>
public class MultipleNotifyListener : IDtoListenerExcute {
    private List<MessageProcessor> _listener;
    private List<Type> _notifyClass;
    private IDtoListenerExcute _excuter;

    public MultipleNotifyListener() {
        _listener = new List<MessageProcessor>();
        _notifyClass = new List<Type>();
    }

    public void AddNotify(Type notifyClass) {
        _notifyClass.Add(notifyClass);
    }
	
    public void Start(IDtoListenerExcute excuter) {
        _excuter = excuter;

		foreach (Type clasz in _notifyClass) {
			_listener.Add(ListenerRegister.regDtoExcuter(clasz, this));
		}
		// Clearing the queue means types added after Start wait for another Start call.
		_notifyClass.Clear();
	}
	
	public void Stop() {
        foreach (MessageProcessor p in _listener) {
            SocketManager.removeMessageProcessor(p);
		}
        _listener = null;
        _excuter = null;
        _notifyClass = null;
    }
	
	public void ExcuteDto(object dto) {
        // Before Start or after Stop there is no executor, so a DTO that arrives is dropped.
        if (_excuter != null) {
            _excuter.ExcuteDto(dto);
        }
    }
}
