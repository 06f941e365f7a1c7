// Stand-in for the Unity engine: only what uLink and its callers use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool destroyed;

		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			// The copy keeps the source's name, unlike Unity, which appends "(Clone)".
			var copy = new GameObject(source.name);
			foreach (var component in source.components.Skip(1))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform)
				((GameObject)Instantiate(child.gameObject)).transform.SetParent(copy.transform);
			return copy;
		}

		/// <summary>
		/// This only sets a flag at once, unlike Unity, which destroys the object at the end of the
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) => obj.destroyed = true;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T[] GetComponents<T>() => gameObject.components.OfType<T>().ToArray();

		public void SendMessage(string methodName, object value)
		{
			foreach (var component in gameObject.components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> children = new List<Transform>();

		public void SetParent(Transform parent) => parent.children.Add(this);

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}
}
