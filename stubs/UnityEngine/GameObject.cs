// Stand-in: the Unity engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A node of the scene, with its components and children.
	/// </summary>
	public class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();

		public GameObject(string name, Transform parent = null)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			transform.parent = parent;
			(parent == null ? Engine.roots : parent.gameObject.children).Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Unlike Unity, this calls no OnEnable or OnDisable on the components.
			activeSelf = value;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Load(component);
			return component;
		}
	}
}
