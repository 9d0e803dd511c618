using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part: runs the scene's frames and turns a player's commands into the messages that
/// NGUI's touch handling would send. After each command one frame runs and the state on top is
/// printed; what the game and the stand-ins log is printed as it happens.
/// </summary>
public class Host
{
	readonly List<GameObject> roots;

	public Host()
	{
		roots = Scene.Build();
		Engine.Run(0f);
		PrintState();
	}

	public void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "click":
				Find(words[1]).SendMessage("OnClick");
				break;
			case "press":
				Find(words[1]).SendMessage("OnPress", true);
				break;
			case "release":
				Find(words[1]).SendMessage("OnPress", false);
				break;
			case "drag":
				Drag(Find(words[1]), words[2], words.Length > 3 ? int.Parse(words[3]) : 1);
				break;
			case "wait":
				Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "push":
				GameNavigationController.Instance.PushPanel(Enum.Parse<GameNavigationController.GameState>(words[1]));
				break;
			case "send":
				Find(words[1]).SendMessage(words[2]);
				break;
			case "show":
				foreach (Transform panel in GameNavigationController.Instance.transform)
				{
					Show(panel.gameObject, "");
				}
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
		Engine.Run(0f);
		PrintState();
	}

	/// <summary>
	/// The active object of that name; the newest where open panels share a name.
	/// </summary>
	public GameObject Find(string name)
	{
		GameObject found = roots.SelectMany(Engine.Tree).LastOrDefault(g => g.name == name && g.activeInHierarchy);
		if (!found) throw new ArgumentException("no active object named " + name);
		return found;
	}

	/// <summary>
	/// Grabs the tool, moves it onto the first active object with that tag and an enabled collider,
	/// and holds it there for a number of 0.02 s physics steps, fewer once it can't be held.
	/// </summary>
	void Drag(GameObject tool, string tag, int steps)
	{
		if (!Grabbable(tool)) throw new InvalidOperationException(tool.name + " can't be grabbed");
		GameObject target = GameObject.FindGameObjectsWithTag(tag).FirstOrDefault(g => Enabled(g.GetComponent<Collider>()));
		if (!target) throw new ArgumentException("no active " + tag + " to drag onto");
		Collider other = target.GetComponent<Collider>();
		tool.transform.position = target.transform.position;
		Trigger(tool, "OnTriggerEnter", other);
		for (int i = 0; i < steps && Grabbable(tool); i++)
		{
			Trigger(tool, "OnTriggerStay", other);
			Engine.Run(Engine.Step);
		}
		Trigger(tool, "OnTriggerExit", other);
	}

	static bool Grabbable(GameObject tool)
	{
		return tool.activeInHierarchy && Enabled(tool.GetComponent<BoxCollider>())
			&& (Enabled(tool.GetComponent<UIDragObject>()) || Enabled(tool.transform.parent.gameObject.GetComponent<UIDragObject>()));
	}

	static bool Enabled(Behaviour behaviour)
	{
		return behaviour && behaviour.enabled;
	}

	/// <summary>
	/// The trigger message goes to the tool and to the objects under it that have an enabled collider.
	/// </summary>
	static void Trigger(GameObject tool, string message, Collider other)
	{
		foreach (GameObject obj in Engine.Tree(tool).Where(g => g == tool || Enabled(g.GetComponent<Collider>())).ToList())
		{
			obj.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
		}
	}

	static void Show(GameObject obj, string indent)
	{
		if (!obj.activeSelf) return;
		string line = indent + obj.name;
		UIWidget widget = obj.GetComponent<UIWidget>();
		UITexture texture = widget as UITexture;
		UILabel label = widget as UILabel;
		UIProgressBar bar = obj.GetComponent<UIProgressBar>();
		UIButton button = obj.GetComponent<UIButton>();
		Collider collider = obj.GetComponent<Collider>();
		if (texture) line += " texture " + (texture.mainTexture ? texture.mainTexture.name : "none") + " " + texture.width + "x" + texture.height;
		if (label) line += " text \"" + label.text + "\"";
		if (widget) line += " alpha " + Number(widget.alpha) + (widget.color.r < 1f ? " gray" : " white");
		if (bar) line += " value " + Number(bar.value);
		if (button && !button.isEnabled) line += " [button disabled]";
		if (collider && !collider.enabled) line += " [collider off]";
		Console.WriteLine(line);
		foreach (Transform child in obj.transform)
		{
			Show(child.gameObject, indent + "  ");
		}
	}

	static string Number(float value)
	{
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}

	static void PrintState()
	{
		Console.WriteLine("[" + GameNavigationController.Instance.CurrentState + "]");
	}
}
