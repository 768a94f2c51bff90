// A plain stand-in for the Unity engine, which doesn't run here, with only the members that the
// project calls; example/Program.cs plays the host.
global using Vector2 = UnityEngine.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3(float x, float y, float z = 0) {
		public float this[int index] {
			get => index == 0 ? x : index == 1 ? y : z;
			set { if (index == 0) x = value; else if (index == 1) y = value; else z = value; }
		}
		public static Vector3 down => new Vector3(0, -1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? new Vector3(x / magnitude, y / magnitude, z / magnitude) : default;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float scale) => new Vector3(a.x * scale, a.y * scale, a.z * scale);
		public static Vector3 operator *(float scale, Vector3 a) => a * scale;
	}
	public static class Mathf {
		public static float Abs(float value) => Math.Abs(value);
	}
	public static class Time {
		/// <summary>
		/// Fixed here; in Unity it is the measured length of each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}
	public static class Input {
		public static int down = -1, held = -1, up = -1;
		public static Vector3 mousePosition;
		/// <summary>
		/// Each state holds one button number here, so only one button at a time can be down, held
		/// or up, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => down == button;
		public static bool GetMouseButton(int button) => held == button;
		public static bool GetMouseButtonUp(int button) => up == button;
	}
	public class Object {
		private static readonly List<Object> objects = new();
		public Object() { objects.Add(this); }
		/// <summary>
		/// Inactive objects are returned here too, unlike Unity, which by default leaves them out.
		/// </summary>
		public static T[] FindObjectsOfType<T>() => objects.OfType<T>().ToArray();
	}
	public class GameObject : Object {
		private readonly List<Component> components = new();
		public bool activeSelf = true;
		public Transform transform;
		public GameObject() { transform = AddComponent<Transform>(); }
		public void SetActive(bool value) { activeSelf = value; }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SendMessage(string name) {
			foreach (Component component in components)
				component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}
	public class MonoBehaviour : Component { }
	public class Transform : Component {
		public Vector3 position;
	}
	public class RectTransform : Transform {
		public Vector2 sizeDelta, anchoredPosition;
	}
	public class Camera : Component {
		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x, position.z);
		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, 0, position.y));
	}
	public record struct Ray(Vector3 origin);
	public record struct RaycastHit(Vector3 point, Collider collider);
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}
	public class CharacterController : Collider {
		public void Move(Vector3 motion) { transform.position += motion; }
	}
	public static class Physics {
		// The collider made last whose box spans the ray's x and z.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			// Unity gives the nearest hit along the ray; this stub gives the last-made matching
			// collider.
			Collider collider = Object.FindObjectsOfType<Collider>().LastOrDefault(box =>
				Mathf.Abs(ray.origin.x - box.transform.position.x) <= box.size.x / 2 && Mathf.Abs(ray.origin.z - box.transform.position.z) <= box.size.z / 2);
			hitInfo = new RaycastHit(ray.origin, collider);
			return collider != null;
		}
	}
}

namespace UnityEngine.AI {
	// Path finding and walking are the engine's, not rebuilt here.
	public class NavMeshAgent : Component {
		public Vector3 destination;
		public bool SetDestination(Vector3 target) { destination = target; return true; }
	}
}

namespace UnityEngine.UI { }
