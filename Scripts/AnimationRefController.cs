/*
 * Keeps one shared AnimationClip per registered name and counts how many Animation components it
 * is attached to. SetAnimationClip registers a clip with a count of zero. AddAnimationClip
 * attaches the clip to an Animation, raises the count and records the clip's instance ID on that
 * GameObject's AnimationClipRefComponent. When that component is destroyed, DeleteReference lowers
 * the counts and drops entries that reach zero. The two dictionaries are added to and removed from
 * together, so a name is registered exactly when its instance ID has a reference entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationRefController : ReferencesController<AnimationRefController>
{
	private Dictionary<string,int> _instancIDDic;
	private Dictionary<int,AnimationClipReference> _animationClip;
	
	public AnimationRefController()
	{
		_instancIDDic = new Dictionary<string, int>();
		_animationClip = new Dictionary<int, AnimationClipReference>();
	}
	
	public bool AddAnimationClip(Animation anim,string clipName)
	{
		if(anim == null)
			return false;
		
		if(_instancIDDic.ContainsKey(clipName))
		{
			int instance_id = _instancIDDic[clipName];
			
			AnimationClipReference clipRef = _animationClip[instance_id];
			
			// clipName must contain '/'. The state name is the segment after the first '/', so
			// "hero/run" adds state "run" and "hero/run/x" also gives "run".
			string[] strs = clipName.Split("/"[0]);
			string name = strs[1];
			// If the Animation already has that state, nothing is added or counted, but the call
			// still returns true.
			if(anim[name] == null)
			{
				anim.AddClip(clipRef.clip,name);
				clipRef.AddRefCount();
				// The component is created and bound to this controller only once per GameObject;
				// later clips reuse it.
				AnimationClipRefComponent arc = anim. gameObject.GetComponent<AnimationClipRefComponent>();
				if(arc == null)
				{
					arc = anim. gameObject.AddComponent<AnimationClipRefComponent>();
					if(arc != null)
					{
						arc.Setup(this);
					}
				}
				// Recorded so the clip's count is lowered when this GameObject is destroyed.
				arc.AddInstanceID(instance_id);
			}
			
			return true;
		}
		return false;
	}
	
	public bool IsAnimationClipExist(string clipName)
	{
		return _instancIDDic.ContainsKey(clipName);
	}
	
	/// <summary>
	/// Returns false and keeps the first clip when the name is already registered.
	/// </summary>
	public bool SetAnimationClip(AnimationClip clip,string clipName)
	{
		if(_instancIDDic.ContainsKey(clipName))
		{
			return false;
		}
		int instanceID = clip.GetInstanceID();
		
		GameDebuger.Log("AnimationRefController Add state : " +clipName + " : " + instanceID, true);
		
		_instancIDDic.Add(clipName,instanceID);
		_animationClip.Add(instanceID,new AnimationClipReference(clipName,clip));
		
		return true;
	}
	
	/// <summary>
	/// 描述：增加引用计数
	/// AnimationClipRefComponent
	/// </summary>
	/// <param name="instanceID"></param>
	public override void SetupReference (List<int> instanceID)
	{
		
		GameDebuger.Log("AnimationRefController SetupReference", true);
		
	}
	
	/// <summary>
	/// 描述：删除引用计数
	/// AnimationClipRefComponent
	/// </summary>
	/// <param name="instanceID"></param>
	public override void DeleteReference (List<int> instanceID)
	{
		
		GameDebuger.Log("AnimationRefController DeleteReference", true);
		
		// Each ID lowers its clip's count by one. For example, a clip added to two objects has
		// count 2, and destroying both removes it. After that, AddAnimationClip for that name
		// returns false until the clip is registered again.
		foreach (int id in instanceID) 
		{
			if(_animationClip.ContainsKey(id))
			{
				AnimationClipReference data = _animationClip[id];
				data.SubRefCount();
				GameDebuger.Log(" ======== Sub Aniamtion References " + data.animationName +" : " + data.RefCount, true);
				if (!_animationClip[id].IsReference()) 
				{
					
					GameDebuger.Log(" ======== Remove Animation References  "+ data.animationName, true);
					_instancIDDic.Remove(data.animationName);
					_animationClip.Remove(id);
					data.Dispose();
					
				}
			}
		}
		
		
	}
	
	//Animation引用计数类
	private class AnimationClipReference
	{
		public string animationName;
		
		private int refCount;
		
		public AnimationClip clip;
		
		public AnimationClipReference(string animationName,AnimationClip clip)
		{
			refCount = 0;
			this.animationName = animationName;
			this.clip = clip;
		}
		
		public void AddRefCount()
		{
			refCount++;
		}
		public void SubRefCount()
		{
			refCount--;
		}
		
		public int RefCount
		{
			get
			{
				return refCount;
			}
		}
		
		public bool IsReference()
		{
			return refCount > 0;
		}
		
		/// <summary>
		/// Drops only this holder's link to the clip; nothing here unloads the asset.
		/// </summary>
		public void Dispose()
		{
			clip = null;
		}
		
	}
}
