// The start: Unity's part for these scripts and no more. It loads a scene's objects, runs its scripts'
// messages (Awake, Start, Update) and passes on typed keys and button clicks, one line of input a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program
{
	public static List<GameObject> objects = new List<GameObject> ();
	public static List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
	public static mainMenuController menu;

	static void Main ()
	{
		Console.WriteLine (frame ("menu"));
		for (string line; (line = Console.ReadLine ()) != null;)
		{
			Console.WriteLine (frame (line.Trim ()));
		}
	}

	// Makes each script's object, and one object a GameObject or component field, named after it.
	static void load (params Type[] types)
	{
		objects.Clear ();
		scripts.Clear ();
		foreach (Type type in types)
		{
			MonoBehaviour script = (MonoBehaviour) find (type.Name).AddComponent (type);
			scripts.Add (script);
			foreach (FieldInfo field in type.GetFields ())
			{
				if (field.FieldType == typeof (GameObject))
					field.SetValue (script, find (field.Name));
				else if (field.FieldType.IsSubclassOf (typeof (Component)))
					field.SetValue (script, find (field.Name).AddComponent (field.FieldType));
			}
		}
		menu = scripts[0] as mainMenuController;
		menu?.carSelectionMenu.SetActive (false);
		send ("Awake");
		send ("Start");
	}

	static GameObject find (string name)
	{
		GameObject found = objects.Find (o => o.name == name);
		if (found == null)
		{
			found = new GameObject (name);
			objects.Add (found);
		}
		return found;
	}

	static void send (string message)
	{
		foreach (MonoBehaviour script in scripts)
		{
			script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
		}
	}

	// One frame: the line's key or click, then every script's Update; gives what is on screen.
	public static string frame (string line)
	{
		Input.keyDown = KeyCode.None;
		switch (line)
		{
		case "B":
			Input.keyDown = KeyCode.B;
			break;
		case "E":
			Input.keyDown = KeyCode.E;
			break;
		case "store":
			menu?.storeButtonMethod ();
			break;
		case "next":
			menu?.nextButtonMethod ();
			break;
		case "previous":
			menu?.previousButtonMethod ();
			break;
		case "select":
			menu?.selectButtonMethod ();
			break;
		case "menu":
			load (typeof (mainMenuController), typeof (adInterMenu));
			break;
		case "game":
			load (typeof (selectedCar));
			break;
		case "":
			break;
		default:
			Console.WriteLine ("commands: B, E, store, next, previous, select, game, menu, or an empty line");
			break;
		}
		Time.deltaTime = 0.1f;
		send ("Update");
		string screen = string.Join (" ", objects.Where (o => o.activeSelf).Select (o => o.name));
		if (menu != null)
			screen += " | price: " + menu.priceText.text + " | coins: " + menu.totalCoinsText.text + " | message: " + menu.insufficient.text + " | turn: " + menu.stageCube.transform.eulerAngles.y;
		return screen;
	}
}
