// Stand-in for the Unity engine's GameObject: components, activation and the messages that
// activation sends, as Unity sends them. No rendering, physics or layout.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        /// <summary>
        /// Every object made and not destroyed, in the order made; prefabs and their children too.
        /// </summary>
        internal static readonly List<GameObject> All = new List<GameObject>();

        internal readonly List<Component> Components = new List<Component>();

        /// <summary>
        /// The components of the scene's active objects.
        /// </summary>
        internal static IEnumerable<Component> ActiveComponents
        {
            get { return All.Where(go => go.activeInHierarchy).SelectMany(go => go.Components); }
        }

        /// <summary>
        /// Only in this stand-in: a prefab is kept out of the scene, as Unity keeps a prefab
        /// asset, so no message reaches it or its children and FindObjectOfType does not see it.
        /// </summary>
        public bool IsPrefab;

        private bool _activeSelf = true;
        private bool _destroyed;

        public GameObject(string name = "GameObject", params Type[] components)
        {
            this.name = name;
            All.Add(this);
            transform = (Transform) Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
            {
                AddComponent(type);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return _activeSelf && !IsPrefab && !_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            ChangeActivation(() => _activeSelf = value);
        }

        internal void SetActiveSilently(bool value)
        {
            _activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            var component = Attach((Component) Activator.CreateInstance(type));
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                behaviour.Enable();
            }

            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return Components.OfType<T>().ToArray();
        }

        /// <summary>
        /// This object and its children, parents before their children.
        /// </summary>
        internal IEnumerable<GameObject> SelfAndChildren(bool includeInactive)
        {
            return new[] { this }.Concat(transform.Children.Where(c => includeInactive || c.gameObject.activeSelf)
                                                  .SelectMany(c => c.gameObject.SelfAndChildren(includeInactive)));
        }

        /// <summary>
        /// Runs a change of activation or parent, then sends Awake and OnEnable, or OnDisable, to
        /// the objects that it activates or deactivates.
        /// </summary>
        internal void ChangeActivation(Action change)
        {
            var wasActive = activeInHierarchy;
            change();
            if (!wasActive && activeInHierarchy)
            {
                Enable();
            }
            else if (wasActive && !activeInHierarchy)
            {
                Disable();
            }
        }

        internal void Destroy()
        {
            ChangeActivation(() => _destroyed = true);
            foreach (var gameObject in SelfAndChildren(true))
            {
                All.Remove(gameObject);
                foreach (var behaviour in gameObject.Components.OfType<MonoBehaviour>().ToArray())
                {
                    behaviour.SendDestroy();
                }
            }

            transform.SetParentSilently(null);
        }

        private Component Attach(Component component)
        {
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        private void Enable()
        {
            foreach (var behaviour in Components.OfType<MonoBehaviour>().ToArray())
            {
                // An Awake may deactivate its own object; the rest then wait for its activation.
                if (!activeInHierarchy)
                {
                    return;
                }

                behaviour.Enable();
            }

            foreach (var child in transform.Children.ToArray())
            {
                if (child.gameObject.activeInHierarchy)
                {
                    child.gameObject.Enable();
                }
            }
        }

        private void Disable()
        {
            foreach (var behaviour in Components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Disable();
            }

            foreach (var child in transform.Children.ToArray())
            {
                child.gameObject.Disable();
            }
        }
    }
}
