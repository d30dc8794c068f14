// A plain stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine {
public record struct Vector3(float x, float y, float z) {
	public static Vector3 up => new(0, 1, 0);
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}
public struct Quaternion { }
public enum Color { red, blue }
public struct Material { public Color color; }
public record struct Ray(Vector3 direction);
public record struct RaycastHit(float distance, Collider collider);

public class Object {
	public string name;
	/// <summary>
	/// Rotation is ignored and the tag is not copied here, unlike Unity's Instantiate.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var g = new GameObject();
		foreach (var c in ((GameObject)original).components) {
			var k = (Component)c.MemberwiseClone();
			k.gameObject = g;
			g.components.Add(k);
		}
		g.transform.position = position;
		return g;
	}
}

public class GameObject : Object {
	public static List<GameObject> all = new();
	public List<Component> components = new();
	public Transform transform;
	public string tag;
	public GameObject() {
		all.Add(this);
		transform = new() { gameObject = this };
	}
	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SendMessage(string method, params object[] arguments) {
		foreach (var c in components)
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, arguments);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public bool CompareTag(string tag) => this.tag == tag;
}
public class MonoBehaviour : Component { }
public class Transform : Component {
	/// <summary>
	/// Forward never follows rotation here, unlike Unity.
	/// </summary>
	public Vector3 position, forward = new(0, 0, 1);
	public Quaternion rotation;
}
public class Renderer : Component { public Material material; }
public class Collider : Component { public float radius; }
/// <summary>
/// Here AddForce shifts the position at once by 0.02 times the force, while Unity changes the
/// velocity during the physics step.
/// </summary>
public class Rigidbody : Component { public void AddForce(Vector3 force) => transform.position -= force * -0.02f; }
public class Camera : Component {
	public static Camera main;
	/// <summary>
	/// Camera.main is the last camera constructed here, not Unity's enabled camera tagged
	/// MainCamera.
	/// </summary>
	public Camera() { main = this; }
	public Ray ScreenPointToRay(Vector3 position) => new(transform.forward);
}

public static class Physics {
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) {
		hit = new(float.MaxValue, null);
		foreach (var c in GameObject.all.SelectMany(g => g.components.OfType<Collider>())) {
			var o = c.transform.position - origin;
			float b = o.x * direction.x + o.y * direction.y + o.z * direction.z, e = o.magnitude * o.magnitude - c.radius * c.radius, t = b - MathF.Sqrt(b * b - e);
			if (e > 0 && b > 0 && t < hit.distance)
				hit = new(t, c);
		}
		return hit.collider != null;
	}
	public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out var hit) && hit.distance < maxDistance;
}

public static class Input {
	public static string down, up;
	public static Vector3 mousePosition;
	public static bool GetButtonDown(string button) => button == down;
	public static bool GetButtonUp(string button) => button == up;
}
public static class Screen { public static bool lockCursor; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI {
public class Text : Component { public string text; }
}
