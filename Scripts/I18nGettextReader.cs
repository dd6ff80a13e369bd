/*
 * Translates strings with a gettext MO catalog held in a ByteArray. The constructor reads the five
 * header words, then initTables reads two tables of (length, offset) pairs that locate each
 * original and its translation. With caching on, every pair is decoded once into a Hashtable and
 * translate looks strings up there. With caching off, translate binary-searches the originals and
 * decodes only the matching translation, so data must stay readable and every lookup moves its
 * Position. A null or empty buffer sets shortCircuit, and translate then returns its input
 * unchanged.
 */
using System;
using System.Text.RegularExpressions;

using UnityEngine;

public class I18nGettextReader
{
	//MO檔頭文件標記位
	//為了兼容大小字節主機編碼
	public const uint magicLittle = 0x950412de;
	public const uint magicBig = 0xde120495;
	public const string charset = "utf-8";

	/// <summary>
	/// Chooses between the Hashtable lookup and the binary search; it stays false when the
	/// constructor exits early.
	/// </summary>
	private bool cacheEnabled = false;
	/// <summary>
	/// Set only for a null or empty buffer; translate and debug then return before touching the
	/// tables or cache.
	/// </summary>
	private bool shortCircuit = false;
	private ByteArray data;
	
	//Mo檔版本
	private uint revision;
	//原始-翻譯字符對照數
	private uint total = 0;
	//原始偏移量
	private uint originalOffset = 0;
	//翻譯偏移量
	private uint translationOffset = 0;
	//字符表
	private System.Collections.ArrayList originalTable;
	private System.Collections.ArrayList translationTable;
	//緩存表
	private System.Collections.Hashtable cache;

	/// <summary>
	/// Rewritten plural expression, built on the first getPluralForms call and reused after that.
	/// </summary>
	private string pluralHeader;
	
	public I18nGettextReader (ByteArray byteArr, bool useCache = true)
	{
		// Returning before any read leaves data, both tables and the cache null; translate checks
		// shortCircuit before using them.
		if (byteArr == null || byteArr.Length < 1) {
			shortCircuit = true;
			return;
		}

		data = byteArr;
		// Has to be set before initTables runs, because initTables reads it to decide whether to
		// build the cache.
		cacheEnabled = useCache;

		//MO檔結構：
		//檔頭
		uint magic = data.ReadUnsignedInt ();
		//檔格式修改級別
		revision = data.ReadUnsignedInt ();
		//原始、翻譯字符數量
		total = data.ReadUnsignedInt ();
		//原始偏移量
		originalOffset = data.ReadUnsignedInt ();
		//翻譯偏移量
		translationOffset = data.ReadUnsignedInt ();

		//解析原始偏移量和翻譯偏移量，提取出原始和翻譯的字符表
		initTables ();
	}
	
	private void initTables ()
	{
		originalTable = new System.Collections.ArrayList () ;
		translationTable = new System.Collections.ArrayList ();

		// Each table entry is two unsigned ints, length then offset, so with total 3 this loop
		// reads 24 bytes starting at originalOffset.
		data.Position = originalOffset;
		for (int i=0; i < total; i++) {
			//以字節爲單位 長度，偏移量
			TranslationData td = new TranslationData(data.ReadUnsignedInt(), data.ReadUnsignedInt());
			originalTable.Add (td);
		}

		data.Position = translationOffset;
		for (int i=0; i < total; i++) {
			//以字節爲單位 長量，偏移量
			TranslationData td = new TranslationData (data.ReadUnsignedInt(), data.ReadUnsignedInt());
			translationTable.Add (td);
		}

		// Hashtable.Add throws ArgumentException on a repeated key, so two entries with the same
		// original string stop the constructor here.
		if (cacheEnabled) {
			//使用緩存，構建一個原始-翻譯的映射Hash表
			cache = new System.Collections.Hashtable();
			for (int i=0; i < total; i++) {
				data.Position = ((TranslationData)originalTable [i]).Offset;
				string originalStr = data.ReadUTFBytes (((TranslationData)originalTable [i]).Length);

				data.Position = ((TranslationData)translationTable [i]).Offset;
				string translationStr = data.ReadUTFBytes (((TranslationData)translationTable [i]).Length);
				
				cache.Add (originalStr, translationStr);
			}
		}
	}

	/// <summary>
	/// Byte length and byte offset of one string inside data; ReadUTFBytes is given exactly this
	/// many bytes from this position.
	/// </summary>
	public struct TranslationData {
		public uint length;
		public uint offset;

		public TranslationData (uint length, uint offset)
		{
			this.length = length;
			this.offset = offset;
		}
		public uint Length {
			get { return length; }
			set { length = value; }
		}
		public uint Offset {
			get { return offset; }
			set { offset = value; }
		}
	}

	//獲取原始字符
	private string getOriginalString (uint num)
	{
		data.Position = ((TranslationData)originalTable [(int)num]).Offset;
		return data.ReadUTFBytes (((TranslationData)originalTable [(int)num]).Length);
	}

	//獲取翻譯字符
	private string getTranslationString (uint num)
	{
		data.Position = ((TranslationData)translationTable [(int)num]).Offset;
		return data.ReadUTFBytes (((TranslationData)translationTable [(int)num]).Length);
	}

	//二分查找字符串 start:-1,end:-1
	private int findString (string str, int start = -1, int end = -1)
	{
		// If either bound is -1, the whole table is searched. The binary search relies on the
		// originals being sorted in the order string.CompareOrdinal uses.
		if (start == -1 || end == -1) {
			start = 0;
			end = (int)total;
		}

		// Once the range is a single index, only start is compared; end is exclusive at the top
		// level, so index total is never read. Example with total 5 and the string at index 3:
		// (0,5) tests mid 2, moves right to (2,5), tests mid 3 and returns 3.
		if (Mathf.Abs (start - end) <= 1) {
			string originalStr = getOriginalString ((uint)start);

			if (str == originalStr) {
				return start;
			} else {
				return -1;
			}
		} else {
			if (start > end) {
				//可能調換start和end值
				return findString (str, end, start);
			}

			//二分移動，找到爲止
			int mid = (start + end) / 2;
			// A negative result keeps the range start..mid, a positive one mid..end; mid stays in
			// the right half because the lower bound is inclusive.
			int result = string.CompareOrdinal (str, getOriginalString ((uint)mid));
			if (result == 0) {
				return mid;
			} else if (result < 0) {
				//find in left;
				return findString (str, start, mid);
			} else {
				//find in right;
				return findString (str, mid, end);
			}
		}
	}

	public string translate (string str)
	{
		if (shortCircuit) {
			return str;
		}
		
		// Both branches fall back to the input, so a string with no entry shows its original text.
		if (cacheEnabled) {
			if (cache.Contains (str)) {
				return (string)cache [str];
			} else {
				return str;
			}
		} else {
			//二分查找字符
			int foundIndex = findString (str);
			if (foundIndex == -1) {
				return str;
			}
			return getTranslationString ((uint)foundIndex);
		}
	}

	//得到複數語法
	private string getPluralForms ()
	{
		// The header is the translation of the empty original, which sorts first, so without the
		// cache entry 0 is read.
		if (pluralHeader == null) {
			string plurals;
			//獲取頭部信息
			if (cacheEnabled) {
				plurals = (string)cache [string.Empty];
			} else {
				plurals = getTranslationString (0);
			}
			
			// The added newline lets the pattern match a plural-forms line that ends the header
			// without one.
			plurals += "\n";


			//找到所有複數語法
			string expPattern = "plural-forms: ([^\n]*)\n";
			Match matches = Regex.Match (plurals, expPattern);
			if (matches.Success) {
				plurals = matches.Value;
			} else {
				//默認復數
				plurals = "nplurals=2; plural=n == 1 ? 0 : 1;";
			}

			//保證末尾的分號
			plurals += ";";

			//轉換爲Unity語法
			//Unity於ICU語法的主要有兩處不一致
			//ICU : a ? b : c 
			//Unity : (a) ? b : c
			//ICU : ; ...;
			//Unity : ; ...);
			string newPluralHeader = string.Empty;
			// Counts each '?' seen since the last ';'; each one opened a parenthesis that the next
			// ';' closes. Example: a?b:c?d:e; becomes a ? (b) : (c ? (d) : (e));.
			uint quoteCounter = 0;
			for (int i=0; i<plurals.Length; i++) {
				string charStr = plurals[i].ToString ();

				switch (charStr) {
				//插入左括號
				case "?":
					newPluralHeader += " ? (";
					quoteCounter++;
					break;
				//插入又括號
				case ":":
					newPluralHeader += ") : (";
					break;
					//插入關閉的幾個右括號
				case ";":
					newPluralHeader += strRepeat (")", quoteCounter) + ";";
					quoteCounter = 0;
					break;
				default:
					newPluralHeader += charStr;
					break;
				}
			}

			pluralHeader = newPluralHeader;
		}

		return pluralHeader;
	}
	
	/// <summary>
	/// Concatenates str multiplier times; 0 gives an empty string, and ")" with 2 gives "))".
	/// </summary>
	private string strRepeat(string str, uint multiplier)
	{
		string re = string.Empty;
		for(; multiplier > 0; multiplier --)
		{
			re += str;
		}
		return re;
	}

	public void debug(){
		// cache is null when caching was turned off, so only a cached reader prints its pairs.
		if(shortCircuit || cache == null){
			return;
		}

		foreach(System.Collections.DictionaryEntry de in cache){
			Debug.Log(de.Key + ":" + de.Value);
			Debug.Log(string.Empty);
		}
	}
}
