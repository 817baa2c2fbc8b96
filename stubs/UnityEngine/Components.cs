// Stand-in for the Unity engine (not Unity itself): the components and assets the scripts touch. Nothing is drawn or heard;
// each keeps the state the scripts set so that it can be read back.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;

		public Vector3 position { get => transform.position; set => transform.position = value; }
	}

	/// <summary>A box of the given size (scaled by the object's scale) centred on the object.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;

		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) =>
			Raycast(origin, direction, out hitInfo, distance, ~0);

		/// <summary>The nearest collider box on the ray within the distance, on a layer in the mask.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			Vector3 unit = direction.normalized;
			bool hit = false;
			foreach (GameObject go in Engine.SceneObjects())
			{
				Collider box = go.collider;
				if (box == null || (layerMask & (1 << go.layer)) == 0) continue;
				if (box.bounds.EnterDistance(origin, unit, out float along) && along <= distance)
				{
					distance = along;
					hitInfo = new RaycastHit { point = origin + unit * along, collider = box };
					hit = true;
				}
			}
			return hit;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;

		public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out Texture texture) ? texture : null;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };

		public Material material => materials[0];

		internal override Component CloneFor(GameObject owner)
		{
			Renderer copy = (Renderer)base.CloneFor(owner);
			copy.materials = materials.Select(m => new Material { name = m.name, color = m.color, textures = new Dictionary<string, Texture>(m.textures) }).ToArray();
			return copy;
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
	}

	public class GUIText : Component { }

	public class GUIStyle { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public bool mute;
		/// <summary>Every clip played so far.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => played.Add(clip);

		internal override Component CloneFor(GameObject owner)
		{
			AudioSource copy = (AudioSource)base.CloneFor(owner);
			copy.played = new List<AudioClip>();
			return copy;
		}
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	/// <summary>Keeps the clip playing and the clips queued after it.</summary>
	public class Animation : Component
	{
		public string playing;
		public List<string> queued = new List<string>();

		public void CrossFade(string animation)
		{
			playing = animation;
			queued.Clear();
		}

		public void PlayQueued(string animation) => PlayQueued(animation, QueueMode.CompleteOthers);

		public void PlayQueued(string animation, QueueMode queue)
		{
			if (queue == QueueMode.PlayNow || playing == null) CrossFade(animation);
			else queued.Add(animation);
		}

		internal override Component CloneFor(GameObject owner)
		{
			Animation copy = (Animation)base.CloneFor(owner);
			copy.queued = new List<string>(queued);
			return copy;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}
}
