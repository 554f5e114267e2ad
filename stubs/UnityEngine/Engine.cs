// Stand-in for the host program around the Unity engine, not part of its API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	/// <summary>
	/// The host's part: frames, coroutines, scene loading and what the screen shows.
	/// </summary>
	public static class Engine
	{
		private const float Step = 0.05f;
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();

		public static void Clear()
		{
			roots.Clear();
			routines.Clear();
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++)
			{
				Frame();
			}
		}

		public static void Press(KeyCode key)
		{
			Input.pressed = key;
			Frame();
			Input.pressed = null;
		}

		public static void Frame()
		{
			// Every frame lasts a fixed 0.05 seconds, whereas Unity's deltaTime is the real time
			// since the last frame.
			Time.deltaTime = Step;
			Time.time += Step;
			var due = routines.Where(r => Time.time >= r.at).ToList();
			foreach (MonoBehaviour behaviour in Active(roots).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
			foreach (var r in due)
			{
				routines.Remove(r);
				Resume(r.owner, r.routine);
			}
		}

		// WaitForSeconds puts the next step off by its seconds, anything else to the next frame.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (owner.gameObject.activeInHierarchy && routine.MoveNext())
				{
					routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
				}
			}
			catch (Exception e)
			{
				Log(e);
			}
		}

		// As a scene would, each empty scene field gets a new child object named after it.
		internal static void Load(Component component)
		{
			foreach (FieldInfo field in component.GetType().GetFields(Members))
			{
				if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && field.GetValue(component) == null)
				{
					// Unlike Unity, which leaves an unassigned reference null, this fills it; an
					// array of a creatable type gets three entries, and any other array is empty.
					field.SetValue(component, Make(field.FieldType, field.Name, component.transform));
				}
			}
			// Awake runs at once even on an inactive object, unlike Unity, which waits until the
			// object becomes active.
			Call(component, "Awake");
		}

		private static object Make(Type type, string name, Transform parent)
		{
			if (type.IsArray)
			{
				Array array = Array.CreateInstance(type.GetElementType(), IsMade(type.GetElementType()) ? 3 : 0);
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(Make(type.GetElementType(), name, parent), i);
				}
				return array;
			}
			if (!IsMade(type)) return null;
			if (type == typeof(GameObject)) return new GameObject(name, parent);
			if (type.IsSubclassOf(typeof(Component))) return new GameObject(name, parent).AddComponent(type);
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}

		private static bool IsMade(Type type)
		{
			return type.IsSubclassOf(typeof(Object)) && !type.IsAbstract;
		}

		// The object made for the field before is taken out of the scene.
		public static void Set(object target, string field, object value)
		{
			object made = Get(target, field);
			GameObject old = made as GameObject ?? (made as Component)?.gameObject;
			old?.transform.parent?.gameObject.children.Remove(old);
			target.GetType().GetField(field, Members).SetValue(target, value);
		}

		public static object Get(object target, string field)
		{
			return target.GetType().GetField(field, Members).GetValue(target);
		}

		public static string Visible()
		{
			StringBuilder lines = new StringBuilder();
			foreach (GameObject o in Active(roots))
			{
				string name = o.transform.parent?.gameObject.name + "/" + o.name;
				foreach (Component c in o.components)
				{
					if (c is Text text)
					{
						lines.AppendLine(name + ": " + text.text);
					}
					else if (c is Image image)
					{
						lines.AppendLine(name + ": [" + image.sprite?.name + "]" + (image.fillAmount < 1 ? $" fill {image.fillAmount * 100:0}%" : "") + (o.transform.localScale.x < 0 ? " mirrored" : ""));
					}
					else if (c is Button button)
					{
						lines.AppendLine(name + ": button" + (button.interactable ? "" : " (not interactable)"));
					}
				}
				if (o.components.Count == 1)
				{
					lines.AppendLine(name);
				}
			}
			return lines.ToString();
		}

		private static IEnumerable<GameObject> Active(IEnumerable<GameObject> objects)
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => Active(o.children).Prepend(o));
		}

		private static void Call(object target, string method)
		{
			try
			{
				target.GetType().GetMethod(method, Members, Type.EmptyTypes)?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
		}

		private static void Log(Exception e)
		{
			Debug.Log(e.GetType().Name + ": " + e.Message);
		}
	}
}
