/// <summary>
/// Empty class that declares no fields, methods or behavior.
/// </summary>
public class AMF3Utils
{
}
