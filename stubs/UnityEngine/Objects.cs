// Stand-in for the Unity engine (not Unity itself): objects, the scene they live in, components and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False for null and for a destroyed object, as in the engine.</summary>
		public static implicit operator bool(Object exists) => (object)exists != null && !exists.destroyed;

		/// <summary>Clones a game object with its components, field values and children, places it and wakes it.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be cloned here: a component throws an invalid cast, unlike
			// Unity, which clones the component's whole object and returns the copied component.
			GameObject clone = ((GameObject)original).CloneTree();
			clone.name = original.name + "(Clone)";
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			Engine.roots.Add(clone);
			foreach (MonoBehaviour script in clone.GetComponentsInChildren(typeof(MonoBehaviour)))
			{
				Engine.Wake(script);
			}
			return clone;
		}

		/// <summary>Takes the object out at the end of the frame.</summary>
		public static void Destroy(Object obj) => Destroy(obj, 0f);

		public static void Destroy(Object obj, float t) => Engine.pendingDestroys.Add((obj, Time.time + t));

		/// <summary>
		/// A component given here throws an invalid cast in this stub, unlike Unity, which keeps
		/// the component's object across loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keptOnLoad = true;

		public static Object[] FindObjectsOfType(Type type) =>
			Engine.SceneObjects().SelectMany(go => new Object[] { go }.Concat(go.components)).Where(type.IsInstanceOfType).ToArray();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;

		/// <summary>A new object joins the scene.</summary>
		public GameObject(string name) : this(name, true) { }

		GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene) Engine.roots.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A destroyed component is still found here, because the engine loop only flags it and
		/// leaves it in the list, unlike Unity, which removes it from its object.
		/// </summary>
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>This object's components of the type and those of all its descendants.</summary>
		public Component[] GetComponentsInChildren(Type type) =>
			Engine.Tree(this).SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();

		/// <summary>Calls the named method on every script of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			// An object with no script that has the method gets no error here, unlike Unity, which
			// by default logs that the message has no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Send(script, methodName, value);
			}
		}

		public static GameObject Find(string name) => Engine.SceneObjects().FirstOrDefault(go => go.name == name);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.SceneObjects().FirstOrDefault(go => go.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.SceneObjects().Where(go => go.tag == tag).ToArray();

		internal GameObject CloneTree()
		{
			GameObject clone = new GameObject(name, false) { tag = tag, layer = layer };
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localRotation = transform.localRotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
			{
				clone.components.Add(component.CloneFor(clone));
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CloneTree().transform.parent = clone.transform;
			}
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.animation;
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		/// <summary>A copy of this component, field values included, for a cloned object.</summary>
		internal virtual Component CloneFor(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		/// <summary>Runs the named method of this script.</summary>
		public void StartCoroutine(string methodName) => Engine.Send(this, methodName);

		public static void print(object message) => Console.WriteLine(message);

		internal override Component CloneFor(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting a parent keeps the local position, rotation and scale; a child leaves the scene's roots.</summary>
		public Transform parent
		{
			get => parentTransform;
			// The world position moves with the new parent here, unlike Unity, whose parent setter
			// keeps the world position and changes the local values.
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else Engine.roots.Add(gameObject);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 local = Quaternion.Inverse(parent.rotation) * (value - parent.position), scale = parent.lossyScale;
				localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		public void LookAt(Transform target)
		{
			Vector3 toTarget = target.position - position;
			if (toTarget.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(toTarget);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

		/// <summary>The direct child of that name.</summary>
		public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);
	}
}
