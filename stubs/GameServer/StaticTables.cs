// Stand-in for the game server's static data (not the real server): the tables the client fetches through
// StaticDataService, read from JSON files named after the table's class (Hero.json: an array of rows, the class's fields;
// an object of a subclass, a row or a field, names its class in "$type", e.g. {"$type": "Props", ...} in GeneralItem.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;

namespace GameServer
{
	public class StaticTables
	{
		static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true, Converters = { new SubclassConverter() } };

		readonly string _dir;
		// action -> table class, as the client's DataCacheMap pairs them
		readonly Dictionary<string, Type> _tables = new Dictionary<string, Type>();
		readonly Dictionary<Type, List<object>> _rows = new Dictionary<Type, List<object>>();

		public StaticTables(string dir)
		{
			_dir = dir;
			foreach (KeyValuePair<Type, Func<GeneralRequest>> entry in DataCacheMap.services())
			{
				_tables[entry.Value().action] = entry.Key;
			}
		}

		public bool IsTable(string action)
		{
			return _tables.ContainsKey(action) && _tables[action] != typeof(DataListVersion);
		}

		string FileOf(Type table)
		{
			return Path.Combine(_dir, table.Name + ".json");
		}

		/// <summary>The rows of a table; none when no file ships for it.</summary>
		public List<object> Rows(Type table)
		{
			lock (_rows)
			{
				List<object> rows;
				if (_rows.TryGetValue(table, out rows)) return rows;
				rows = new List<object>();
				string file = FileOf(table);
				if (File.Exists(file))
				{
					System.Collections.IList read = (System.Collections.IList)JsonSerializer.Deserialize(File.ReadAllText(file), typeof(List<>).MakeGenericType(table), s_Json);
					foreach (object row in read) rows.Add(row);
				}
				_rows[table] = rows;
				return rows;
			}
		}

		public List<T> Rows<T>()
		{
			return Rows(typeof(T)).ConvertAll(r => (T)r);
		}

		/// <summary>The row whose id field is id, or default.</summary>
		public T Row<T>(int id)
		{
			System.Reflection.FieldInfo field = typeof(T).GetField("id");
			foreach (T row in Rows<T>())
			{
				if (field != null && Equals(field.GetValue(row), id)) return row;
			}
			return default(T);
		}

		public DataList Answer(string action)
		{
			DataList list = new DataList();
			list.items = new List<object>(Rows(_tables[action]));
			return list;
		}

		/// <summary>One DataListVersion per table; a table's version is a hash of its file (so a changed file is fetched again).</summary>
		public DataList Versions()
		{
			DataList list = new DataList();
			int id = 0;
			foreach (KeyValuePair<string, Type> entry in _tables)
			{
				if (entry.Value == typeof(DataListVersion)) continue;
				string file = FileOf(entry.Value);
				string ver = "0";
				if (File.Exists(file))
				{
					ver = Convert.ToHexString(SHA1.HashData(File.ReadAllBytes(file))).Substring(0, 12);
				}
				DataListVersion v = new DataListVersion();
				v.id = ++id;
				v.type = entry.Value.Name;
				v.ver = ver;
				v.service = entry.Key;
				list.items.Add(v);
			}
			return list;
		}
	}

	/// <summary>Reads an object of a game class as the class its "$type" names (a subclass of the field's or row's class),
	/// filling the fields by name.</summary>
	class SubclassConverter : System.Text.Json.Serialization.JsonConverterFactory
	{
		public override bool CanConvert(Type type)
		{
			return type.IsClass && type.Assembly == typeof(DataCacheMap).Assembly;
		}

		public override System.Text.Json.Serialization.JsonConverter CreateConverter(Type type, JsonSerializerOptions options)
		{
			return (System.Text.Json.Serialization.JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(type));
		}

		class Converter<T> : System.Text.Json.Serialization.JsonConverter<T>
		{
			public override T Read(ref Utf8JsonReader reader, Type type, JsonSerializerOptions options)
			{
				JsonElement e = JsonElement.ParseValue(ref reader);
				JsonElement name;
				Type t = e.TryGetProperty("$type", out name) ? Subclass(type, name.GetString()) : type;
				object o = Activator.CreateInstance(t);
				foreach (JsonProperty p in e.EnumerateObject())
				{
					if (p.Name == "$type") continue;
					System.Reflection.FieldInfo f = t.GetField(p.Name);
					if (f == null) throw new JsonException(t.Name + " has no field " + p.Name);
					f.SetValue(o, p.Value.Deserialize(f.FieldType, options));
				}
				return (T)o;
			}

			public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
			{
				throw new NotSupportedException();
			}

			static Type Subclass(Type type, string name)
			{
				foreach (Type t in type.Assembly.GetTypes())
				{
					if (t.Name == name && type.IsAssignableFrom(t)) return t;
				}
				throw new JsonException(type.Name + ": no subclass " + name);
			}
		}
	}
}
