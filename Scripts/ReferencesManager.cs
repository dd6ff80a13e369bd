/// <summary>
/// 统一管理引用计数类
/// 
/// 需要实现 IReferencesCtl
/// 
/// </summary>
public class ReferencesManager 
{
	
	public ReferencesManager()
	{
		
	}

}
