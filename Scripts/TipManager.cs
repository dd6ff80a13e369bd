using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Short floating text tips over the UI: red for refusals and errors, green for gains, white and
/// yellow for notices. Each tip is a label prefab under the UI layer; the newest stands at the
/// anchor and older ones move up one line. A tip goes after SHOW_SECONDS, and at most MAX_TIPS
/// stand at once. The same text repeated while it still shows is not added again.
/// </summary>
public class TipManager
{
    private const string NAME = "Prefabs/window/TipLabelPrefab";

    public const string RED = "ff3c3c";
    public const string GREEN = "3cff3c";
    public const string WHITE = "ffffff";
    public const string YELLOW = "ffe400";

    private const int MAX_TIPS = 5;
    private const int SHOW_SECONDS = 3;
    private const float LINE_HEIGHT = 40f;
    private const float START_Y = 100f;

    private class Tip
    {
        public GameObject go;
        public UILabel label;
        public int secondsLeft;
    }

    private static List<Tip> _tips = new List<Tip>();
    private static MonoTimer _timer;

    public static void AddRedTip(string text)
    {
        AddColorTip(text, RED);
    }

    public static void AddGreenTip(string text)
    {
        AddColorTip(text, GREEN);
    }

    public static void AddWhiteTip(string text)
    {
        AddColorTip(text, WHITE);
    }

    public static void AddYellowTip(string text)
    {
        AddColorTip(text, YELLOW);
    }

    /// <summary>
    /// color is a hex RGB string such as "a2fff5".
    /// </summary>
    public static void AddColorTip(string text, string color)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        RemoveDead();
        foreach (Tip shown in _tips)
        {
            if (shown.label.text == text)
            {
                shown.secondsLeft = SHOW_SECONDS;
                return;
            }
        }

        GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab(NAME) as GameObject;
        GameObject go = prefab == null ? null : Utility.AddChild(LayerManager.Instance.getUILayer(), prefab, 0, START_Y, -200f);
        if (go == null)
        {
            return;
        }
        UILabel label = go.GetComponentInChildren<UILabel>();
        if (label == null)
        {
            GameDebuger.Log("TipManager: no label in " + NAME);
            GameObject.Destroy(go);
            return;
        }
        label.text = text;
        label.color = HexToColor(color);

        Tip tip = new Tip();
        tip.go = go;
        tip.label = label;
        tip.secondsLeft = SHOW_SECONDS;
        _tips.Add(tip);
        while (_tips.Count > MAX_TIPS)
        {
            RemoveAt(0);
        }
        Layout();
        StartTimer();
    }

    private static void OnTimer()
    {
        RemoveDead();
        for (int i = _tips.Count - 1; i >= 0; i--)
        {
            _tips[i].secondsLeft--;
            if (_tips[i].secondsLeft <= 0)
            {
                RemoveAt(i);
            }
        }
        Layout();
        if (_tips.Count == 0)
        {
            StopTimer();
        }
    }

    private static void Layout()
    {
        for (int i = 0; i < _tips.Count; i++)
        {
            Vector3 pos = _tips[i].go.transform.localPosition;
            pos.y = START_Y + (_tips.Count - 1 - i) * LINE_HEIGHT;
            _tips[i].go.transform.localPosition = pos;
        }
    }

    // Tips whose objects went with a scene change are dropped.
    private static void RemoveDead()
    {
        _tips.RemoveAll(t => t.go == null || t.label == null);
    }

    private static void RemoveAt(int index)
    {
        GameObject go = _tips[index].go;
        _tips.RemoveAt(index);
        if (go != null)
        {
            GameObject.Destroy(go);
        }
    }

    private static void StartTimer()
    {
        if (_timer == null)
        {
            _timer = TimerManager.GetTimer("TipManager");
            _timer.Setup2Time(1f, OnTimer);
            _timer.Play();
        }
    }

    private static void StopTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer.RemoveHandler(OnTimer);
            TimerManager.RemoveTimer(_timer);
            _timer = null;
        }
    }

    private static Color HexToColor(string hex)
    {
        int rgb;
        if (hex == null || hex.Length < 6 || !int.TryParse(hex.Substring(0, 6), System.Globalization.NumberStyles.HexNumber, null, out rgb))
        {
            return Color.white;
        }
        return new Color(((rgb >> 16) & 0xff) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f);
    }
}
