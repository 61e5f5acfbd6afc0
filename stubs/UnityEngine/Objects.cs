// Stand-in for the Unity engine's object model: Object, GameObject, Component, MonoBehaviour,
// Transform, Renderer, Material and Camera. Only the members that src/ and the stand-in player use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Clones the GameObject of original (a template or a scene object) with all its components into
		/// the scene, and returns the clone's counterpart of original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in source.components.Skip(1))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				if (clone is Renderer renderer)
					renderer.material = new Material { color = renderer.material.color };
				copy.components.Add(clone);
			}
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>Removes the GameObject from the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => (Rigidbody)gameObject.GetComponent(typeof(Rigidbody));
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public sealed class GameObject : Object
	{
		static int count;
		internal readonly int id = ++count;
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public string tag;

		/// <summary>A new GameObject stands in the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag).ToArray();
	}

	/// <summary>World position and rotation; a child keeps its offset from its parent and moves with it.</summary>
	public class Transform : Component
	{
		Vector3 offset;
		Transform up;

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => up == null ? offset : up.position + offset;
			set => offset = up == null ? value : value - up.position;
		}

		public Transform parent
		{
			get => up;
			set
			{
				var keep = position;
				up = value;
				position = keep;
			}
		}

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulerAngles) => rotation *= Quaternion.Euler(eulerAngles);
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		internal bool visible;
	}

	/// <summary>Orthographic camera, 10 units half-height, on an 800 x 600 screen.</summary>
	public class Camera : Component
	{
		const float PixelsPerUnit = 30;

		public static Camera main => (Camera)GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent(typeof(Camera));

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var from = transform.position;
			return new Vector3(400 + (position.x - from.x) * PixelsPerUnit, 300 + (position.y - from.y) * PixelsPerUnit, position.z - from.z);
		}

		/// <summary>Whether a sphere of radius 0.5 at the position is on the screen.</summary>
		internal bool Sees(Vector3 position)
		{
			var screen = WorldToScreenPoint(position);
			var margin = 0.5f * PixelsPerUnit;
			return screen.x >= -margin && screen.x <= 800 + margin && screen.y >= -margin && screen.y <= 600 + margin;
		}
	}
}
