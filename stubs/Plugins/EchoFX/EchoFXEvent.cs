// Stand-in for the Echo FX shader-effects plug-in's event pool: PoolAlloc sizes the pool of effect events
// and ProcessAllInUpdate advances the running ones once a frame. The scripts start no effect event of
// their own, so no event ever runs and there is nothing to pool or advance; effects draw nothing here.
public class EchoFXEvent
{
	public static void PoolAlloc(int count, bool dynamicAdd)
	{
	}

	public static void ProcessAllInUpdate()
	{
	}
}
