/*
 * Singleton cache of battle skill configurations, keyed first by a string made from a pet's style
 * and population and then by skill id. On a cache miss, a lookup loads the matching XML text from
 * resources and passes it to BattleConfigXMLParser, which is given this manager. It then reads the
 * cache again, so the parse has to add entries under that same key. The static factories map an
 * attribute list's type value to an action or effect node.
 */
using System.Collections.Generic;
using Mono.Xml;
using UnityEngine;

public sealed class BattleConfigManager {

	//战斗特性配置文件字典
	public Dictionary<string,Dictionary<int,SkillConfigInfo>> _configDirectory;

	/// <summary>
	/// Built once when the class is first used; the private constructor stops any other instance
	/// from being made.
	/// </summary>
	private static readonly BattleConfigManager instance = new BattleConfigManager();
	BattleConfigManager()
	{
		this._configDirectory = new Dictionary<string, Dictionary<int, SkillConfigInfo>>();
	}

	public static BattleConfigManager Instance
	{
		get
		{
			return instance;
		}
	}

	public void AddSkillInfoWithKey(string key, SkillConfigInfo info){
		if (!_configDirectory.ContainsKey(key)) {
			Dictionary<int,SkillConfigInfo> skillDictionary = new Dictionary<int, SkillConfigInfo>();
			_configDirectory.Add(key, skillDictionary);
		}
		// Indexer assignment, so a later info with the same id replaces the earlier one instead of
		// throwing.
		_configDirectory[key][info.id] = info;
	}

	/// <summary>
	/// Returns false only when the resource is missing; a true result does not by itself mean the
	/// key is now in the cache.
	/// </summary>
	public bool GetSkillConfigDoc(string key){
		TextAsset textAsset = ResourceLoader.Load("ConfigFiles/BattleConfig/" + key + ".xml", "txt") as TextAsset;
		if (textAsset == null) {
			return false;
		}
		BattleConfigXMLParser parser = new BattleConfigXMLParser(this);
		parser.LoadXml(key,textAsset.text);
		return true;
	}

	//根据petId及skillID获取技能配置
	public SkillConfigInfo getSkillConfigInfo( int petId, int skillID){
		com.obrevel.xy.modules.pet.data.Pet p = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId);
		if (p == null) {
			return null;
		}
		// For example style 3 and population 2 give "3_2", which is both the cache key and the XML
		// file name that is loaded.
		string key = p.style + "_" + p.population;
		Dictionary<int,SkillConfigInfo> skillDictionary = null; 
		_configDirectory.TryGetValue(key,out skillDictionary);
		if( skillDictionary == null )
		{
			// The file is loaded only on the first miss for a key; later calls use the cached
			// dictionary.
			bool isConfigLeaded = GetSkillConfigDoc(key);
			if( isConfigLeaded )
			{
				_configDirectory.TryGetValue(key,out skillDictionary);
			}
		}
		if( skillDictionary == null )
		{
			return null;
		}
		SkillConfigInfo skillInfo = null;
		skillDictionary.TryGetValue(skillID,out skillInfo);
		if( skillInfo != null )
		{
			return skillInfo;
		}
		return null;
	}
	//根据petId及skillID移除技能配置
	public void RemoveSkillInfo( int petId, int skillID){
		com.obrevel.xy.modules.pet.data.Pet p = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId);
		if (p == null) {
			return;
		}
		string key = p.style + "_" + p.population;
		// The key's dictionary must already be loaded or the outer indexer throws; the entry is
		// set to null, which getSkillConfigInfo treats the same as absent.
		_configDirectory[key][skillID] = null;
	}
	
	public static BaseActionNode CreateActionNode( string name, SmallXmlParser.IAttrList attrs){
		string type = attrs.GetValue("type");
		BaseActionNode actionNode = null;
		// An unknown or missing type matches no case and returns null, so callers must check the
		// result; the name argument is not read.
		switch( type ) {
		case "normal":
			actionNode = new NormalActionNode(attrs);
			break;
		case "move":
			actionNode = new MoveActionNode(attrs);
			break;
		case "moveBack":
			actionNode = new MoveBackActionNode(attrs);
			break;
		}
		return actionNode;
	}
	
	public static BaseEffectNode CreateEffectNode( SmallXmlParser.IAttrList attr )
	{
		string type = attr.GetValue("type");
		BaseEffectNode effectNode = null;
		switch( type ) {
		case "normal":
			effectNode = new NormalEffectNode(attr);
			break;
		case "takeDamage":
			effectNode = new TakeDamageEffectNode(attr);
			break;
		case "showInjure":
			effectNode = new ShowInjureEffectNode(attr);
			break;
		case "screenShake":
			effectNode = new ScreenShakeEffectNode(attr);
			break;
		case "hide":
			effectNode = new HideEffectNode(attr);
			break;
		case "bodyShake":
			effectNode = new BodyShakeEffectNode(attr);
			break;
		case "bodyShift":
			effectNode = new BodyShiftEffectNode(attr);
			break;
		case "camera":
			effectNode = new CameraEffectNode(attr);
			break;
		case "ghost":
			effectNode = new GhostEffectNode(attr);
			break;
		case "trail":
			effectNode = new TrailEffectNode(attr);
			break;
		case "sound":
			effectNode = new SoundEffectNode(attr);
			break;
		default:
			break;
		}
		return effectNode;
	}
}
