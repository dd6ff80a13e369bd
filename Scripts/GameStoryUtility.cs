using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads the game's config files (scene stories, map files) into their classes.
///
/// Format (nothing else in the client defines one): a JSON text file in Resources, at the given
/// path with a text extension (e.g. "ConfigFiles/Story/1001.story" is read from
/// "ConfigFiles/Story/1001.json"). Each JSON object fills the public fields of its class by name;
/// a list of a base class (story instructions) takes, in each element, "type": the class name of
/// that element, e.g. {"type": "NpcAppearInst", "startTime": 0, "npcId": 12}. A Vector3 is
/// {"x": 1, "y": 0, "z": 2}.
/// </summary>
public class GameStoryUtility
{
	public static object LoadGameStory(string path, Type type)
	{
		TextAsset asset = ResourceLoader.Load(path, "bytes", false) as TextAsset;
		if (asset == null)
		{
			GameDebuger.Log("GameStoryUtility can not read " + path, true);
			return null;
		}
		Dictionary<string, object> json = MiniJSON.Json.Deserialize(asset.text) as Dictionary<string, object>;
		if (json == null)
		{
			GameDebuger.Log("GameStoryUtility bad file " + path, true);
			return null;
		}
		return ToValue(json, type);
	}

	private static object ToValue(object json, Type type)
	{
		if (json == null)
		{
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}
		if (type == typeof(string))
		{
			return json.ToString();
		}
		if (type.IsEnum)
		{
			return json is string ? Enum.Parse(type, (string)json) : Enum.ToObject(type, Convert.ToInt64(json));
		}
		if (type.IsPrimitive)
		{
			return Convert.ChangeType(json, type, System.Globalization.CultureInfo.InvariantCulture);
		}
		if (typeof(IList).IsAssignableFrom(type) && json is List<object>)
		{
			Type elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
			List<object> items = (List<object>)json;
			IList list = type.IsArray ? (IList)Array.CreateInstance(elementType, items.Count) : (IList)Activator.CreateInstance(type);
			for (int i = 0; i < items.Count; i++)
			{
				object value = ToValue(items[i], elementType);
				if (type.IsArray)
				{
					list[i] = value;
				}
				else
				{
					list.Add(value);
				}
			}
			return list;
		}
		Dictionary<string, object> fields = json as Dictionary<string, object>;
		if (fields == null)
		{
			return null;
		}
		object typeName;
		if (fields.TryGetValue("type", out typeName) && typeName is string)
		{
			Type named = typeof(GameStoryUtility).Assembly.GetType((string)typeName);
			if (named != null && type.IsAssignableFrom(named))
			{
				type = named;
			}
		}
		object obj = Activator.CreateInstance(type);
		foreach (KeyValuePair<string, object> pair in fields)
		{
			FieldInfo field = type.GetField(pair.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			if (field != null)
			{
				field.SetValue(obj, ToValue(pair.Value, field.FieldType));
			}
		}
		return obj;
	}
}
