// Stand-in for the Unity engine, its UI and TextMeshPro: only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// Fields that point into the copied hierarchy point at the copies.
		public static T Instantiate<T>(T original, Transform parent) where T : Component {
			Dictionary<Object, Object> copies = new();
			Copy(original.gameObject, copies).transform.SetParent(parent);
			foreach (var component in copies.Values.OfType<Component>())
				foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (field.GetValue(component) is Object target && copies.TryGetValue(target, out var targetCopy))
						field.SetValue(component, targetCopy);
			return (T)copies[original];
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> copies) {
			var copy = new GameObject(original.name) { activeSelf = original.activeSelf };
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (var component in original.components.Skip(1)) {
				var componentCopy = (Component)component.MemberwiseClone();
				copy.components.Add(componentCopy);
				copies[component] = componentCopy;
			}
			foreach (var child in original.transform.children)
				Copy(child.gameObject, copies).transform.SetParent(copy.transform);
			return copy;
		}

		/// <summary>
		/// In this stub Destroy only detaches the object from its parent and needs a GameObject, so
		/// passing a component throws; Unity destroys either kind of object after the current
		/// update loop.
		/// </summary>
		public static void Destroy(Object obj) => ((GameObject)obj).transform.SetParent(null);
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new();
		public readonly Transform transform;
		public bool activeSelf = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new();
		Transform parent;

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform value) {
			parent?.children.Remove(this);
			parent = value;
			value?.children.Add(this);
		}
	}

	public class RectTransform : Transform { }

	public class MonoBehaviour : Component {
		static readonly List<Coroutine> running = new();

		public Coroutine StartCoroutine(IEnumerator routine) {
			var coroutine = new Coroutine { routine = routine };
			if (routine.MoveNext())
				running.Add(coroutine);
			return coroutine;
		}

		public void StopCoroutine(Coroutine coroutine) => running.Remove(coroutine);

		// The engine's end of a frame: running coroutines go on to their next yield.
		public static void EndOfFrame() {
			foreach (var coroutine in running.ToList())
				if (!coroutine.routine.MoveNext())
					running.Remove(coroutine);
		}
	}

	public class Coroutine { internal IEnumerator routine; }

	public class WaitForEndOfFrame { }
	public class Camera : Component { }
	public class Sprite : Object { }
	public record struct Color(float r, float g, float b, float a = 1);
	public class SerializeField : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine.Events {
	public delegate void UnityAction();
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI {
	public class Image : Component { public Sprite sprite; public Color color; }
	public class Text : Component { public string text; }

	public class Dropdown : Component {
		public class OptionData { public string text; public OptionData(string text) => this.text = text; }

		public List<OptionData> options;
		public int value;
	}
}

namespace TMPro {
	public class TextMeshProUGUI : UnityEngine.Component { }
}
