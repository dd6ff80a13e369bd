/*
 * Base for message listeners; getEventType needs getDtoClass to be overridden, because the base
 * version returns null.
 */
using System;
using cn.gecko.broadcast;

public class BaseDtoListener : MessageProcessor {

    public string getEventType()
    {
        return getDtoClass().ToString();
    }

    public virtual void process(object message)
    {
    }

    protected virtual Type getDtoClass()
    {
        return null;
    }
}
