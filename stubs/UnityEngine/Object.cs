// Stand-in for the Unity engine's scene objects (UnityEngine.Object, Component, MonoBehaviour,
// GameObject, Transform). Not Unity: it keeps the objects, their components and their hierarchy in
// memory and calls Awake and OnDestroy as the engine would. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Destroys a GameObject with its components and children; each destroyed component gets
		/// its OnDestroy call.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			// Runs at once in this stub, unlike Unity, which destroys the object at the end of the
			// current frame.
			obj.DestroyObject();
		}

		/// <summary>
		/// Copies a GameObject with its children and the fields of its components, as a prefab
		/// instance would be made.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			return original.CloneObject(parent);
		}

		internal static void CallMessage(object target, string method, object argument, bool withArgument)
		{
			for (Type type = target.GetType(); type != null && type != typeof(Object); type = type.BaseType)
			{
				foreach (MethodInfo info in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (info.Name != method)
					{
						continue;
					}
					ParameterInfo[] parameters = info.GetParameters();
					if (parameters.Length == 0 && !withArgument)
					{
						info.Invoke(target, null);
						return;
					}
					if (parameters.Length == 1 && withArgument && (argument == null || parameters[0].ParameterType.IsInstanceOfType(argument)))
					{
						info.Invoke(target, new object[] { argument });
						return;
					}
				}
			}
		}

		internal static bool HasMessage(object target, string method)
		{
			for (Type type = target.GetType(); type != null && type != typeof(Object); type = type.BaseType)
			{
				if (type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Any(m => m.Name == method))
				{
					return true;
				}
			}
			return false;
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		/// <summary>
		/// Calls the named method on every component of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class MonoBehaviour : Component
	{
		public MonoBehaviour() { }
	}

	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		private readonly List<Component> waitingForAwake = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating an object wakes the components that were added while it was inactive.
		/// </summary>
		public void SetActive(bool value)
		{
			// Only Awake is ever called in this stub; unlike Unity, no OnEnable, OnDisable or
			// Start runs.
			active = value;
			if (value && activeInHierarchy)
			{
				WakeUp();
			}
		}

		private void WakeUp()
		{
			List<Component> toWake = new List<Component>(waitingForAwake);
			waitingForAwake.Clear();
			foreach (Component c in toWake)
			{
				CallMessage(c, "Awake", null, false);
			}
			foreach (Transform child in transform.Children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.WakeUp();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
			{
				CallMessage(component, "Awake", null, false);
			}
			else
			{
				waitingForAwake.Add(component);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> result = new List<T>();
			CollectInChildren(result, includeInactive);
			return result.ToArray();
		}

		private void CollectInChildren<T>(List<T> result, bool includeInactive)
		{
			if (!includeInactive && !active)
			{
				return;
			}
			result.AddRange(components.OfType<T>());
			foreach (Transform child in transform.Children)
			{
				child.gameObject.CollectInChildren(result, includeInactive);
			}
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (HasMessage(c, methodName))
				{
					CallMessage(c, methodName, value, true);
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void DestroyObject()
		{
			foreach (Transform child in transform.Children.ToArray())
			{
				child.gameObject.DestroyObject();
			}
			foreach (Component c in components.ToArray())
			{
				if (!waitingForAwake.Contains(c))
				{
					CallMessage(c, "OnDestroy", null, false);
				}
			}
			transform.SetParent(null);
		}

		internal GameObject CloneObject(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Skip(1))
			{
				Component clone = (Component)Activator.CreateInstance(c.GetType());
				for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						// Values are copied as they are, so a field that points into the original
						// hierarchy still points there, unlike Unity, which points it at the
						// matching copy.
						field.SetValue(clone, field.GetValue(c));
					}
				}
				clone.gameObject = copy;
				copy.components.Add(clone);
				copy.waitingForAwake.Add(clone);
			}
			foreach (Transform child in transform.Children)
			{
				child.gameObject.CloneObject(copy.transform);
			}
			if (copy.activeInHierarchy)
			{
				copy.WakeUp();
			}
			return copy;
		}
	}

	/// <summary>
	/// Keeps its parent, its children and its position; a world position is the parent's plus
	/// the local one (no rotation).
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		internal readonly List<Transform> Children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
		}

		public Vector3 position
		{
			// Parent scale is ignored as well, unlike Unity, where a parent's scale also changes
			// the world position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// The local position is kept, so the world position moves, unlike Unity's
		/// SetParent(parent), which keeps the world position.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			if (parentTransform != null)
			{
				parentTransform.Children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null)
			{
				newParent.Children.Add(this);
			}
		}
	}
}
