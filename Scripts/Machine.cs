/// <summary>
/// Plain data holder describing a device: identity, operating system, processor, memory and storage
/// sizes, and graphics adapter details, with empty or zero defaults.
/// </summary>
public class Machine
{
	public string id = string.Empty; 
    public string name = string.Empty; 
	public string type = string.Empty; 
    public string osName = string.Empty;
    public int cpuCount = 0; 
    public string cpuName = string.Empty;
    public int memory = 0;
    public int ram = 0;
	public int internalSize = 0; 
	public int externalSize = 0; 
	public string graphicsId = string.Empty; 
	public string graphicsName  = string.Empty; 
	public string graphicsFirmId  = string.Empty; 
	public string graphicsFirmName = string.Empty; 
	public string graphicsApiVersion = string.Empty; 
}
