// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the messages (Awake, Start, Update, OnGUI, ...) found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Engine.MarkDestroy(obj);
		public static void DestroyObject(Object obj) => Engine.MarkDestroy(obj);
		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.kept = true;
		}
		/// <summary>
		/// Only a GameObject works here. A component fails the cast with InvalidCastException,
		/// unlike Unity, which copies the component's GameObject and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) => ((GameObject)original).Clone(null);
		public static Object FindObjectOfType(Type type)
			=> Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept, prefab;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			prefab = Engine.BuildingPrefab;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (!prefab) Engine.Objects.Add(this);
		}

		public GameObject gameObject => this;
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (activeInHierarchy) Engine.AwakeTree(this);
		}

		/// <summary>
		/// The whole name is compared, so a "/" is not read as a hierarchy path the way Unity reads
		/// it.
		/// </summary>
		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => !g.destroyed && g.name == name && g.activeInHierarchy);

		public T GetComponent<T>() where T : class => GetComponent(typeof(T)) as T;
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(string className)
		{
			var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.FirstOrDefault(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			if (type == null) throw new ArgumentException("No component class named " + className);
			return AddComponent(type);
		}
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) == null) AddComponent(req.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && !prefab) Engine.Awake(c);
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, methodName, value);
		}

		// Deep copy of this object, its children and components; Awake runs on the copies.
		internal GameObject Clone(Transform parent)
		{
			// The copy keeps the original's name, unlike Unity, which appends "(Clone)", so Find
			// by that name can also return a copy.
			var copy = new GameObject(name) { activeSelf = activeSelf };
			copy.transform.CopyLocal(transform);
			copy.transform.SetParent(parent);
			foreach (var c in components.Where(c => !(c is Transform)))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				// Every instance field down to Component is copied as is, private ones included.
				// References to objects inside the original therefore still point there, unlike
				// Unity, which copies serialized fields and redirects such references to the copy.
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(cc, f.GetValue(c));
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (var child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
			if (parent == null && copy.activeInHierarchy) Engine.AwakeTree(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Camera camera => gameObject.GetComponent<Camera>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it calls no OnEnable or OnDisable, unlike Unity's
		/// property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform root => _parent == null ? this : _parent.root;

		public Transform parent
		{
			get => _parent;
			set
			{
				var pos = position; var rot = rotation; var scale = lossyScale;
				SetParent(value);
				position = pos; rotation = rot;
				var ps = _parent == null ? Vector3.one : _parent.lossyScale;
				localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
			}
		}

		/// <summary>As in Unity: with worldPositionStays false the local values are kept.</summary>
		public void SetParent(Transform value, bool worldPositionStays)
		{
			if (worldPositionStays) parent = value; else SetParent(value);
		}

		internal void SetParent(Transform value)
		{
			_parent?.children.Remove(this);
			_parent = value;
			_parent?.children.Add(this);
		}

		internal void CopyLocal(Transform t) { localPosition = t.localPosition; localRotation = t.localRotation; localScale = t.localScale; }

		public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

		public Vector3 TransformPoint(Vector3 p)
		{
			var local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return _parent == null ? local : _parent.TransformPoint(local);
		}

		public Vector3 position
		{
			get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
			set
			{
				if (_parent == null) { localPosition = value; return; }
				var d = Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
				var s = _parent.lossyScale;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

		public void Rotate(Vector3 axis, float angle) => localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
	}
}
