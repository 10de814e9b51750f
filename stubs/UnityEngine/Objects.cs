// Stand-in for the Unity engine: its objects, scripts and messages, with only the members that
// src/, the example program and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Console.WriteLine("Destroy " + obj.name);
		}
	}

	public class GameObject : Object
	{
		// The objects of the scene, in the order they were made.
		public static List<GameObject> all = new List<GameObject>();
		public bool active = true;
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public Renderer renderer = new Renderer();
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.Find(o => o.tag == tag && o.active && !o.destroyed);
		}

		// Calls the method of that name on each script, as the engine does; a Start that returns
		// IEnumerator runs to its end.
		public void SendMessage(string methodName, object value = null)
		{
			if (destroyed || !active)
				return;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
					continue;
				object result = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					while (routine.MoveNext()) ;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Renderer
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}
}
