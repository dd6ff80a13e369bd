using System.Collections.Generic;

/// <summary>
/// 统一管理引用计数，一个管理类
/// 
/// 自动引用计数
/// 
/// </summary>
public class ReferencesController<T> : IReferencesCtl where T : new()
{
	private static T _instance;

	public static T Instance 
	{
		get 
		{
			if (_instance == null) 
			{
				_instance = new T();
			}
			return _instance;
		}
	}

	protected ReferencesController()
	{
	}

	/// <summary>
	/// 描述：增加引用计数
	/// 
	/// </summary>
	/// <param name="instanceID"></param>
	public virtual void SetupReference (List<int> instanceID)
	{
		
	}
	
	/// <summary>
	/// 描述：删除引用计数
	/// 
	/// </summary>
	/// <param name="instanceID"></param>
	public  virtual void DeleteReference (List<int> instanceID)
	{
		
	}
}

public interface IReferencesCtl
{
	/// <summary>
	/// 描述：增加引用计数
	/// 
	/// </summary>
	/// <param name="instanceID"></param>
	void SetupReference(List<int> instanceID);
	
	/// <summary>
	/// 描述：删除引用计数
	/// 
	/// </summary>
	/// <param name="instanceID"></param>
	void DeleteReference (List<int> instanceID);
}
