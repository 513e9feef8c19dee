// The engine's part: builds the scene and plays the player's actions, a line each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// LoadLevel calls Builder, so each level load, the first one included, rebuilds the scene
	/// through Build.
	/// </summary>
	static Program() { Application.Builder = Build; }

	public static void Main()
	{
		Run("Application LoadLevel PlayerStaging");
		for (string line; (line = Console.ReadLine()) != null;) Run(line);
	}

	static void Build(string level)
	{
		Make("MultiplayerHelper", null, typeof(MultiplayerHelper));
		Make("PopUpWindow", null, typeof(PopUpWindow));
		// Make skips a null type, so only levels other than PlayerStaging get GamePlay.
		Make("Main Camera", null, typeof(Camera), typeof(AudioPlaySource), level == "PlayerStaging" ? null : typeof(GamePlay));
		Make("BackgroundImg", null, typeof(DownloadMap), typeof(PlayBtnAudio), typeof(AudioSource));
		var languages = Make("Languages", null);
		Make("RadioImage", languages, typeof(UISprite));
		Make("EnglishLanguage", languages, typeof(LanuageRadioBtns)).transform.localPosition = new Vector3 { y = 40 };
		Make("FrenchLanguage", languages, typeof(LanuageRadioBtns)).transform.localPosition = new Vector3 { y = -40 };
		Make("PlayerList", null, typeof(UILabel), typeof(SelectPlayerListItems));
		Make("Buttons", null, typeof(PlayerListAddRemove), typeof(PlayListSoundsBtn));
		Make("NewMessagePopUp", null, typeof(UISprite), typeof(NewMessagePopUp));
		Make("MultiplayerLoginPanel", null, typeof(MultiplayerLoginWindow));
		Make("MultiplayerUserAccountPanel", null, typeof(MultiplayerUserAccountWindow));
		Make("MultiplayerSetupAccountPanel", null, typeof(MultiplayerSetupAccountWindow));
		// Wiring waits until every Make above has run, so a field named after a top-level panel
		// finds that panel rather than getting a new child.
		foreach (var c in GameObject.FindObjectsOfType<Component>()) Wire(c);
		// Build runs while Application.loading is set, so these hides neither print nor send
		// OnDisable.
		foreach (var p in new[] { "ErrorWindow", "LoadingWindow", "MultiplayerUserAccountPanel", "MultiplayerSetupAccountPanel" })
			GameObject.Find(p).SetActive(false);
	}

	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		foreach (var t in components) if (t != null) go.AddComponent(t);
		return go;
	}

	// As a scene would: a component of the field's type here, else the object named like the field.
	static void Wire(Component c)
	{
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsDefined(typeof(SerializeField))))
		{
			var type = f.FieldType == typeof(GameObject) ? null : f.FieldType;
			var name = char.ToUpper(f.Name[0]) + f.Name.Substring(1);
			// For example, PopUpWindow's titleLabel: its object has no UILabel, and no child or
			// other object is named TitleLabel, so a child TitleLabel with a UILabel is made.
			var go = (type == null ? null : c.gameObject.GetComponent(type)?.gameObject) ?? c.transform.Find(name)?.gameObject ?? GameObject.Find(name);
			// The new object's components are wired here because the caller's list was taken
			// before they existed.
			if (go == null) Array.ForEach((go = Make(name, c.gameObject, type)).GetComponents<Component>(), Wire);
			f.SetValue(c, type == null ? go : go.GetComponent(type));
		}
	}

	// "wait 2.5", "Path/Input = text" or "Path method words" (or "Class method"), then a frame.
	public static object Run(string line)
	{
		object result = null;
		var words = line.Split(' ');
		int equals = line.IndexOf(" = ");
		try
		{
			// wait 2.5 gives n = 25: the loop steps 24 frames of 0.1 s and the closing step makes
			// the 25th.
			if (words[0] == "wait")
				for (int n = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 10); n > 1; n--) Time.Step(0.1f);
			else if (equals > 0)
				GameObject.Find(line.Remove(equals)).GetComponent<UIInput>().value = line.Substring(equals + 3);
			else
			{
				// Picks the first component that has a public method of that name; when no object
				// has the path, the method is taken as static from the type of that name in
				// Factory's assembly.
				var target = GameObject.Find(words[0])?.GetComponents<Component>().First(c => c.GetType().GetMethod(words[1]) != null);
				var method = (target?.GetType() ?? typeof(Factory).Assembly.GetTypes().First(t => t.Name == words[0])).GetMethods()
					.First(m => m.Name == words[1] && m.GetParameters().Length == words.Length - 2);
				result = method.Invoke(target, method.GetParameters().Select((p, i) => Convert(words[i + 2], p.ParameterType)).ToArray());
				if (result != null) Console.WriteLine(result);
			}
		}
		catch (Exception e)
		{
			e = e.InnerException ?? e;
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
		// Every action, even a failed one, ends with one 0.1 s frame that runs Start and Update.
		Time.Step(0.1f);
		return result;
	}

	/// <summary>
	/// For example, "Red" parses as the enum member and "false" as a bool, and for a GameObject
	/// parameter the word is a path.
	/// </summary>
	static object Convert(string word, Type type) =>
		word == "null" ? null
		: type.IsEnum ? Enum.Parse(type, word)
		: type == typeof(GameObject) ? GameObject.Find(word)
		: System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
}
