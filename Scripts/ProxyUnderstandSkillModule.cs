/*
 * Opens and closes the skill-comprehension panel through ModuleManager's OpenModule and
 * CloseModule at depth -23.
 */
using UnityEngine;

public class ProxyUnderstandSkillModule
{
	private const string NAME = "Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/UnderstandPrefab";
	
	public static  void Open (UnderstandSkillControl.UpdatePetSkillPanel UpdatePetSkillPanel=null)
	{
		GameObject module =ModuleManager.Instance.OpenModule(NAME,-23);
		// Without a callback, the controller's callback is left untouched.
		if(UpdatePetSkillPanel != null)
		{
			module.GetComponent<UnderstandSkillControl>().SetCallBack(UpdatePetSkillPanel);
		}
		
	}
	/// <summary>
	/// 关闭领悟技能
	/// </summary>
	public static void Close ()
	{
		ModuleManager.Instance.CloseModule(NAME);
	}
	
	}
