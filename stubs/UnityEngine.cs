// A plain stand-in for the Unity engine, not the engine itself: only the members that src/, the
// start and the tests call. No renderer, physics step, collision detection or animation state
// machine; the start (example/Program.cs) does the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Physics
	{
		public static Vector3 gravity;
	}

	public static class Input
	{
		// What the keyboard holds in this frame: keys gone down and axes, with their values. The start sets it.
		public static Dictionary<string, float> keyboard = new Dictionary<string, float>();
		public static bool GetKeyDown(string name) => keyboard.ContainsKey(name);
		public static float GetAxis(string axisName) => keyboard.TryGetValue(axisName, out float value) ? value : 0;
	}

	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject { tag = original.tag, layer = original.layer };
			copy.transform.position = position;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			GameObject.scene.Add(copy);
			return copy;
		}

		public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
	}

	public class GameObject
	{
		// The open scene: the objects that the frames run. A prefab is a GameObject that is not in it.
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public int layer;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(component, value == null ? null : new[] { value });
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(obj => obj.tag == tag).ToArray();
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 forward => new Vector3(0, 0, 1);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Rigidbody : Component
	{
		// The sum of the forces added to this body.
		public Vector3 force;
		public void AddForce(Vector3 force) => this.force += force;
	}

	public struct JointSpring
	{
		public float spring, damper, targetPosition;
	}

	public class HingeJoint : Behaviour
	{
		public bool useSpring, useLimits;
		public JointSpring spring;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public struct AnimatorStateInfo { }

	public class StateMachineBehaviour
	{
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
