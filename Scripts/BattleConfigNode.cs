/*
 * Base class for battle config nodes: gives subclasses helpers that turn optional XML attribute
 * strings into typed values, plus virtual label and editor-class hooks that return empty strings
 * by default.
 */
using Mono.Xml;
using UnityEngine;

/**
 * 战斗特性配置节点
 */
public class BattleConfigNode {
	public BattleConfigNode(){
	}
	
	/// <summary>
	/// Null or empty text yields the default; any other text goes to Parse, which throws on
	/// malformed input.
	/// </summary>
	protected float getMiniNodeAttributeToFloat(string attribute,float defaultValue = 0){
		if (!string.IsNullOrEmpty(attribute)) {
			return float.Parse (attribute);
		} else {
			return defaultValue;
		}
	}
	
	protected int getMiniNodeAttributeToInt(string attribute,int defaultValue = 0){
		if (!string.IsNullOrEmpty(attribute)) {
			return int.Parse (attribute);
		} else {
			return defaultValue;
		}
	}
	
	protected string getMiniNodeAttributeToString(string attribute,string defaultValue = ""){
		if (!string.IsNullOrEmpty(attribute)) {
			return attribute;
		} else {
			return defaultValue;
		}
	}
	
	protected bool getMiniNodeAttributeToBool(string attribute,bool defaultValue = false){
		if (!string.IsNullOrEmpty(attribute)) {
			return bool.Parse (attribute);
		} else {
			return defaultValue;
		}
	}

	public virtual string getLabel(){
		return "";
	}
	
	public virtual string getEditorClass(){
		return "";
	}
	
	/// <summary>
	/// Scales by Utility.ONE_DIVID_30, then rounds to three decimals: a scaled 0.03333 becomes
	/// 33.33, rounds to 33, and returns 0.033.
	/// </summary>
	protected float ChangeTime(float time)
	{
		time *= Utility.ONE_DIVID_30;
		time *= 1000;
		int roundTime = Mathf.RoundToInt(time);
		time = roundTime / 1000.0f;
		return time;
	}
}
