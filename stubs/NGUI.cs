// Stand-in for NGUI: widgets, the alpha tween, and Localization over Resources/Localization.txt.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	float a = 1;
	public int height;
	public float alpha { get => a; set => Say(" alpha " + (a = value)); }
}

public class UISprite : UIWidget { }

public class UILabel : UIWidget
{
	string t = "";
	/// <summary>
	/// Height is set to 20 per text line here, whereas NGUI works it out from the font and layout.
	/// </summary>
	public string text { get => t; set { t = value ?? ""; height = 20 * t.Split('\n').Length; Say(": " + t); } }
}

public class UIInput : MonoBehaviour
{
	string v = "";
	public string value { get => v; set => Say(": " + (v = value)); }
	public bool isSelected { set { if (value) Say(" selected"); } }
}

public class UIButton : MonoBehaviour { }

public class TweenAlpha : MonoBehaviour
{
	UIWidget widget;
	float from, to, duration, time;

	public static void Begin(GameObject go, float duration, float alpha)
	{
		var t = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		t.widget = go.GetComponent<UIWidget>();
		t.from = t.widget.alpha;
		t.to = alpha;
		t.duration = duration;
		t.time = 0;
	}

	void Update()
	{
		if (time >= duration) return;
		time = Math.Min(time + Time.deltaTime, duration);
		widget.alpha = from + (to - from) * time / duration;
	}
}

public static class Localization
{
	static string[][] rows;
	public static string language = "English";

	public static string Get(string key)
	{
		rows ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt")).Select(l => l.Split(',')).ToArray();
		return rows.FirstOrDefault(r => r[0] == key)?[Array.IndexOf(rows[0], language)];
	}
}
