/// <summary>
/// Plain data holder for an error report tied to a machine id.
/// </summary>
public class MachineErrorInformation
{
	public string machineId; 
	public int freeMemory; 
	public int freeInternalSize; 
	public int freeExternalSize; 
	public int gameId; 
	public int cooperId; 
	public string version; 
	public string detail; 
}
