/*
 * A table sits in at most one of two stores, parsed lists or raw protobuf bytes; setup and setup2
 * each move it into their store and drop its cached id map. getItems parses bytes on first read
 * and moves the result into the parsed store. getIdMap then indexes those items by id once per
 * table. The public getters locate the table with findKey, walking up T's base types, and keep
 * only the items that are T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.obrevel.xy.modules;

/**
 * 静态数据缓存
 * DataManager / LocalDataManager 加载完成后调用 setup/setup2；
 * 表以类型全名为键，setup2 给出的字节在第一次用到时才解析。
 */
public class DataCache
{
	private static Dictionary<string, DataList> _dataCaches = new Dictionary<string, DataList>();
	private static Dictionary<string, byte[]> _dataCaches2 = new Dictionary<string, byte[]>();
	/// <summary>
	/// Per-table id index built lazily by getIdMap; dropped whenever its table is replaced, so it
	/// never indexes old items.
	/// </summary>
	private static Dictionary<string, Dictionary<int, object>> _idMaps = new Dictionary<string, Dictionary<int, object>>();

	private DataCache() {}

	public static void setup(Dictionary<string, DataList> dataCaches) {
		if (dataCaches == null) {
			return;
		}
		foreach (KeyValuePair<string, DataList> entry in dataCaches) {
			_dataCaches[entry.Key] = entry.Value;
			_dataCaches2.Remove(entry.Key);
			_idMaps.Remove(entry.Key);
		}
	}

	public static void setup2(Dictionary<string, byte[]> dataCaches) {
		if (dataCaches == null) {
			return;
		}
		foreach (KeyValuePair<string, byte[]> entry in dataCaches) {
			_dataCaches2[entry.Key] = entry.Value;
			// The old parsed list must go: getItems checks the parsed store first and would
			// otherwise keep returning it instead of these bytes.
			_dataCaches.Remove(entry.Key);
			_idMaps.Remove(entry.Key);
		}
	}

	/** 某表的所有数据（表中顺序），表不存在时为 null */
	private static List<object> getItems(string key) {
		DataList list;
		if (!_dataCaches.TryGetValue(key, out list)) {
			byte[] bytes;
			if (!_dataCaches2.TryGetValue(key, out bytes)) {
				return null;
			}
			list = com.obrevel.xy.proto.ProtobufUtilsNet.parseTypedMessageFrom(bytes) as DataList;
			// The bytes are dropped even when parsing fails, so a bad table is logged once and
			// then reads as absent.
			_dataCaches2.Remove(key);
			if (list == null) {
				GameDebuger.Log("DataCache parse error " + key, true);
				return null;
			}
			_dataCaches[key] = list;
		}
		return list.items;
	}

	/** 找到存放 T 的表：先按 T 本身，再按其父类（如 NpcGeneral 存在 Npc 表中） */
	private static string findKey(Type cls) {
		// Stops before object; keys are Type.ToString(), the namespace-qualified name for a
		// non-generic type.
		for (Type t = cls; t != null && t != typeof(object); t = t.BaseType) {
			string key = t.ToString();
			if (_dataCaches.ContainsKey(key) || _dataCaches2.ContainsKey(key)) {
				return key;
			}
		}
		return null;
	}

	/// <summary>
	/// Looks for a public instance field named id, then a property; a dto with neither gets 0, so
	/// all such dtos collide and only the first is kept.
	/// </summary>
	private static int getId(object dto) {
		Type type = dto.GetType();
		FieldInfo field = type.GetField("id", BindingFlags.Public | BindingFlags.Instance);
		if (field != null) {
			return Convert.ToInt32(field.GetValue(dto));
		}
		PropertyInfo prop = type.GetProperty("id", BindingFlags.Public | BindingFlags.Instance);
		if (prop != null) {
			return Convert.ToInt32(prop.GetValue(dto, null));
		}
		return 0;
	}

	private static Dictionary<int, object> getIdMap(string key) {
		Dictionary<int, object> map;
		if (_idMaps.TryGetValue(key, out map)) {
			return map;
		}
		List<object> items = getItems(key);
		if (items == null) {
			return null;
		}
		map = new Dictionary<int, object>();
		foreach (object dto in items) {
			if (dto != null) {
				// 同 id 出现两次时保留第一条
				int id = getId(dto);
				if (!map.ContainsKey(id)) {
					map.Add(id, dto);
				}
			}
		}
		_idMaps[key] = map;
		return map;
	}

	public static T getDtoByCls<T>(int id) {
		string key = findKey(typeof(T));
		if (key == null) {
			return default(T);
		}
		Dictionary<int, object> map = getIdMap(key);
		object dto;
		// The is-T check matters when the table belongs to a base type: if id 5 is another Npc
		// subclass, getDtoByCls<NpcGeneral>(5) returns default.
		if (map != null && map.TryGetValue(id, out dto) && dto is T) {
			return (T)dto;
		}
		return default(T);
	}

	/** 按表中顺序返回 T 的所有数据（新列表） */
	public static List<T> getArrayByClsWithoutSort<T>() {
		// Always a new list, empty rather than null when no table is found, so callers may change
		// it freely.
		List<T> result = new List<T>();
		string key = findKey(typeof(T));
		if (key == null) {
			return result;
		}
		List<object> items = getItems(key);
		if (items != null) {
			foreach (object dto in items) {
				if (dto is T) {
					result.Add((T)dto);
				}
			}
		}
		return result;
	}

	/** 按 id 升序返回 T 的所有数据（新列表） */
	public static List<T> getArrayByCls<T>() {
		// OrderBy 是稳定排序：同 id 的数据保持表中顺序
		return getArrayByClsWithoutSort<T>().OrderBy(dto => getId(dto)).ToList();
	}

	/** id -> 数据（新字典） */
	public static Dictionary<int, T> getDicByCls<T>() {
		Dictionary<int, T> result = new Dictionary<int, T>();
		foreach (T dto in getArrayByClsWithoutSort<T>()) {
			// Duplicate ids keep the first in table order, as in getIdMap.
			int id = getId(dto);
			if (!result.ContainsKey(id)) {
				result.Add(id, dto);
			}
		}
		return result;
	}
}
