// Stand-in for the Unity engine's scene objects: GameObject, its components and the lookups that
// the scripts call. No rendering, physics or sound: only the state the scripts read and write.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>The loaded scene's objects, in creation order.</summary>
        internal static List<GameObject> scene = new List<GameObject>();

        /// <summary>The first component of type T on an object active in the hierarchy.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];

        /// <summary>
        /// This only sets the flag: no OnEnable or OnDisable follows, as Unity would send.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// An unknown tag gives null in this stub, unlike Unity, which throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>World position and rotation only; a parent decides activity, not placement.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent { get; private set; }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Behaviour
    {
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Material : Object
    {
        public Color color;
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : System.Attribute
    {
        /// <summary>
        /// The header text is dropped in this stub, while Unity's HeaderAttribute keeps it in its
        /// header field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }
}
