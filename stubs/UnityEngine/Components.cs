// Stand-in for the Unity engine's built-in components. Plain: no physics solver and no renderer.
// Rigidbodies and colliders hold their values, a raycast hits only what a step put in touch,
// renderers, meshes and materials hold what is assigned, audio and animator calls are kept and not
// played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}


	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public float drag;
		public float mass = 1;
		public Vector3 centerOfMass;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }
		/// <summary>
		/// Velocity changes at once by force / mass × fixedDeltaTime in this stub; Unity applies
		/// the force during the next physics step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
		public Vector3 torque;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		// Size of the collider's box in world units; the scene table may set it.
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Every collider kind, sphere and capsule included, gives a box from size and lossyScale
		/// centred on the transform, ignoring radius, centre offset and rotation; Unity derives
		/// bounds from the collider's own shape and orientation.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale)); } }
	}
	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class CapsuleCollider : Collider { public float radius = 0.5f; public float height = 2; }
	public class MeshCollider : Collider { }
	public class CharacterController : Collider
	{
		public Vector3 velocity;
	}

	public struct RaycastHit
	{
		internal Collider hit;
		internal float at;
		internal Vector3 where;
		public Transform transform { get { return hit == null ? null : hit.transform; } }
		public Vector3 point { get { return where; } }
		public float distance { get { return at; } }
		public Collider collider { get { return hit; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		/// <summary>
		/// Both overloads do nothing here, unlike Unity, which stops collisions between the pair.
		/// </summary>
		public static void IgnoreCollision(Collider a, Collider b) { }
		public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
		// A ray hits only what the step file has put in touch (a trigger step, until its exit): the
		// nearest of those colliders whose box it crosses within its length, not one it starts in.
		static readonly List<KeyValuePair<GameObject, Collider>> touching = new List<KeyValuePair<GameObject, Collider>>();
		public static void Touch(GameObject go, Collider other, bool on)
		{
			touching.RemoveAll(p => p.Value == null || (p.Key == go && p.Value == other));
			if (on) touching.Add(new KeyValuePair<GameObject, Collider>(go, other));
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { at = distance };
			Vector3 d = direction.normalized;
			foreach (KeyValuePair<GameObject, Collider> p in touching.ToArray())
				foreach (Collider c in p.Key == null ? new[] { p.Value } : p.Key.GetComponents<Collider>().Concat(new[] { p.Value }))
				{
					if (c == null || !c.enabled || !c.gameObject.activeInHierarchy) continue;
					Bounds b = c.bounds;
					float near = 0, far = float.MaxValue;
					bool inside = true;
					for (int i = 0; i < 3; i++)
					{
						float lo = At(b.center - b.extents - origin, i), hi = At(b.center + b.extents - origin, i), di = At(d, i);
						inside &= lo <= 0 && hi >= 0;
						if (Math.Abs(di) < 1e-6f) { if (lo > 0 || hi < 0) far = -1; continue; }
						near = Math.Max(near, Math.Min(lo / di, hi / di)); far = Math.Min(far, Math.Max(lo / di, hi / di));
					}
					if (!inside && near <= far && near <= hit.at) hit = new RaycastHit { hit = c, at = near, where = origin + d * near };
				}
			return hit.hit != null;
		}
		static float At(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit hit; return Raycast(origin, direction, out hit, distance); }
	}

	public class Mesh : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture
	{
		public Texture2D() { }
	}
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string property, Texture texture) { textures[property] = texture; if (property == "_MainTex") mainTexture = texture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats;
		public Material material
		{
			get { if (mats == null || mats.Length == 0) mats = new[] { new Material { name = name } }; return mats[0]; }
			set { if (mats == null || mats.Length == 0) mats = new Material[1]; mats[0] = value; }
		}
		public Material[] materials
		{
			get { if (mats == null || mats.Length == 0) mats = new[] { new Material { name = name } }; return mats; }
			set { mats = value; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
	public class MeshFilter : Component { public Mesh sharedMesh; public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } } }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main
		{
			get
			{
				GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
				if (tagged != null && tagged.GetComponent<Camera>() != null) return tagged.GetComponent<Camera>();
				Object[] all = Object.FindObjectsOfType(typeof(Camera));
				return all.Length > 0 ? (Camera)all[0] : null;
			}
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
	}

	public enum LightShadows { None, Hard, Soft }
	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1;
		public LightShadows shadows;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
	}

	public class TextMesh : Component
	{
		string shown = "";
		public string text
		{
			get { return shown; }
			set { shown = value ?? ""; if (gameObjectRef != null) Engine.TextShown(this, shown); }
		}
	}

	public class AudioClip : Object
	{
		// A blank clip: silent, one second long unless the scene table says otherwise.
		public float length = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		double playingUntil = -1;
		public bool isPlaying { get { return clip != null && (loop ? playingUntil >= 0 : Engine.Now < playingUntil); } }
		public void Play() { playingUntil = Engine.Now + (clip != null ? clip.length : 0); }
		public void Stop() { playingUntil = -1; }
		/// <summary>
		/// Plays nothing and leaves isPlaying unchanged in this stub, unlike Unity, which plays the
		/// clip alongside the current one.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioListener : Behaviour
	{
		static float level = 1;
		public static float volume
		{
			get { return level; }
			set { if (value != level) Engine.Log("== audio volume " + Engine.Format(value)); level = value; }
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return state == name; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		string state;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		/// <summary>
		/// The trigger becomes the current state at once, so IsName with the trigger's name holds;
		/// Unity moves states only through the controller's transitions, and ResetTrigger here
		/// clears nothing.
		/// </summary>
		public void SetTrigger(string name) { state = name; }
		public void ResetTrigger(string name) { }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
	}

	public class Canvas : Behaviour { }
}
