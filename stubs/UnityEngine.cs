// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and behaviours, kept in a plain in-memory scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string m_name;

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}
	}

	public class GameObject : Object
	{
		private readonly List<Component> m_components = new List<Component>();
		private readonly Transform m_transform;
		private bool m_activeSelf = true;

		internal bool m_isLive;

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			Engine.Register(this);
		}

		public Transform transform
		{
			get { return m_transform; }
		}

		public bool activeSelf
		{
			get { return m_activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!m_activeSelf)
				{
					return false;
				}
				Transform parent = m_transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		/// <summary>
		/// Only the flag changes; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			m_activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.m_gameObject = this;
			m_components.Add(component);
			// Awake runs at once, even on an inactive object; Unity waits until the object is
			// first active.
			MethodInfo awake = Engine.FindMethod(component.GetType(), "Awake", 0);
			if (awake != null)
			{
				Engine.Call(awake, component, null);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in m_components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> result = new List<T>();
			if (includeInactive || activeInHierarchy)
			{
				CollectComponents(this, includeInactive, result);
			}
			return result.ToArray();
		}

		private static void CollectComponents<T>(GameObject gameObject, bool includeInactive, List<T> result)
		{
			foreach (Component component in gameObject.m_components)
			{
				if (component is T found)
				{
					result.Add(found);
				}
			}
			foreach (Transform child in gameObject.m_transform.m_children)
			{
				if (includeInactive || child.gameObject.activeSelf)
				{
					CollectComponents(child.gameObject, includeInactive, result);
				}
			}
		}

		internal List<Component> components
		{
			get { return m_components; }
		}

		/// <summary>
		/// Only exact names match; Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.FindLive(name);
		}

		/// <summary>
		/// Unlike Unity, inactive objects receive the message too, and a null value reaches only
		/// methods without parameters.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			int parameterCount = value == null ? 0 : 1;
			object[] arguments = value == null ? null : new object[] { value };
			bool received = false;
			foreach (Component component in m_components.ToArray())
			{
				if (!(component is MonoBehaviour))
				{
					continue;
				}
				MethodInfo method = Engine.FindMethod(component.GetType(), methodName, parameterCount);
				if (method != null)
				{
					received = true;
					Engine.Call(method, component, arguments);
				}
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject
		{
			get { return m_gameObject; }
		}

		public Transform transform
		{
			get { return m_gameObject.transform; }
		}

		public override string name
		{
			get { return m_gameObject.name; }
			set { m_gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> m_children = new List<Transform>();
		private Transform m_parent;

		public Vector3 localPosition;

		public Transform parent
		{
			get { return m_parent; }
			// localPosition is kept as it is, whereas Unity's parent setter keeps the world
			// position.
			set
			{
				if (m_parent == value)
				{
					return;
				}
				if (m_parent != null)
				{
					m_parent.m_children.Remove(this);
				}
				m_parent = value;
				if (m_parent != null)
				{
					m_parent.m_children.Add(this);
				}
			}
		}

		public Transform FindChild(string name)
		{
			foreach (Transform child in m_children)
			{
				if (child.name == name)
				{
					return child;
				}
			}
			return null;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, Time.time + time);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}

	public class Camera : Component
	{
		public float orthographicSize;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Length, channels, frequency and stream are ignored; the clip holds only its name.
		/// </summary>
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			return clip;
		}
	}

	public class AudioSource : Component
	{
		// What the source was last asked to do, since no sound is played here.
		public AudioClip lastClip;
		public bool isPaused;

		public void PlayOneShot(AudioClip clip)
		{
			lastClip = clip;
		}

		public void Pause()
		{
			isPaused = true;
		}

		public void UnPause()
		{
			isPaused = false;
		}
	}
}
