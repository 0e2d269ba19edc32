// Plain stand-in for the Unity engine's scene objects; the engine itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		// A destroyed object equals null, as in the engine.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !a && !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o && this == o;
		public override int GetHashCode() => base.GetHashCode();

		// Clones the component's object with a copy of each component; the clone is active.
		public static T Instantiate<T>(T original) where T : Component
		{
			GameObject from = original.gameObject;
			var clone = new GameObject(from.name) { tag = from.tag };
			clone.transform.position = from.transform.position;
			clone.transform.rotation = from.transform.rotation;
			foreach (Component part in from.components.Skip(1))
				clone.Add((Component)part.MemberwiseClone());
			return (T)clone.components[from.components.IndexOf(original)];
		}

		// Carried out at the end of the step; a second call does nothing.
		public static void Destroy(GameObject obj)
		{
			if (obj && !Loop.doomed.Contains(obj))
				Loop.doomed.Add(obj);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Loop.objects.Where(o => o.activeSelf).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
			var array = (Object[])Array.CreateInstance(type, found.Length);
			found.CopyTo(array, 0);
			return array;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Add(new Transform());
			Loop.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject FindWithTag(string tag) => Loop.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				Loop.Send(script, methodName);
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				Loop.added.Add((MonoBehaviour)component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>() => transform.Tree().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		// Keeps the world position and rotation, as the engine does.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : parent.rotation.inverse * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : parent.rotation.inverse * value;
		}

		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * new Vector3(1, 0, 0);
		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		internal IEnumerable<Transform> Tree() => children.SelectMany(c => c.Tree()).Prepend(this);
	}

	public class Camera : Component
	{
		// Set by the scene, as a screen would.
		public float aspect;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
	}
}
