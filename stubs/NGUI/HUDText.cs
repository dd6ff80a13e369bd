// Stand-in for the HUDText add-on of NGUI (HUDText, HUDRoot): floating lines of text over a unit. Each Add
// puts a label under the object that stays for its time, then fades out over half a second and is removed;
// newer lines push older ones up. HUDRoot marks the object that holds all of them.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	const float FadeTime = 0.5f;

	public UIFont font;
	// Pixel size of the text.
	public float fontSize = 20f;

	class Entry
	{
		public UILabel label;
		public float start;
		public float stay;
	}

	[System.NonSerialized] List<Entry> mEntries = new List<Entry>();

	// Shows obj's text in colour c for stayDuration seconds.
	public void Add(object obj, Color c, float stayDuration)
	{
		UILabel label = NGUITools.AddWidget<UILabel>(gameObject);
		label.font = font;
		label.text = obj != null ? obj.ToString() : "";
		label.color = c;
		label.cachedTransform.localScale = new Vector3(fontSize, fontSize, 1f);
		mEntries.Insert(0, new Entry { label = label, start = Time.time, stay = stayDuration });
		Layout();
	}

	void Update()
	{
		float now = Time.time;
		for (int i = mEntries.Count - 1; i >= 0; --i)
		{
			Entry e = mEntries[i];
			float over = now - e.start - e.stay;
			if (e.label == null || over >= FadeTime)
			{
				if (e.label != null) NGUITools.Destroy(e.label.gameObject);
				mEntries.RemoveAt(i);
			}
			else if (over > 0f) e.label.alpha = 1f - over / FadeTime;
		}
		Layout();
	}

	void Layout()
	{
		for (int i = 0; i < mEntries.Count; ++i)
			if (mEntries[i].label != null) mEntries[i].label.cachedTransform.localPosition = new Vector3(0f, i * fontSize, 0f);
	}
}

public class HUDRoot : MonoBehaviour
{
	public static GameObject go;

	void Awake() { go = gameObject; }

	void OnDestroy() { if (go == gameObject) go = null; }
}
