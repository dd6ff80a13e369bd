/// <summary>
/// Five options with implicit values 0 to 4, in declaration order.
/// </summary>
public enum EchoFilter
{
	LINEAR,SINE,SQUARED,CUBED,SQRT
};
