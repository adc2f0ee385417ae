// A plain stand-in for the Unity engine, which is not rebuilt here: only what Tus and the example
// call. The scene is every GameObject made so far; AddComponent stands for loading a scene object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class GameObject
	{
		static List<GameObject> scene = new List<GameObject> ();
		List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public string name;

		public GameObject (string name)
		{
			this.name = name;
			scene.Add (this);
		}

		// The newest object of that name, so a scene loaded later hides an earlier one.
		public static GameObject Find (string name)
		{
			return scene.FindLast (o => o.name == name);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T ();
			component.gameObject = this;
			// Unity's serializer gives each public string field of a scene component "" rather than null.
			foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				if (field.FieldType == typeof (string) && field.GetValue (component) == null) {
					field.SetValue (component, ""); }
			}
			components.Add (component);
			return component;
		}

		// Calls the method of that name, public or not, on each component that has it, and tells
		// whether one had it.
		public bool SendMessage (string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName,
					BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if (method != null && !method.ContainsGenericParameters) {
					method.Invoke (component, null);
					received = true;
				}
			}
			return received;
		}
	}
}
