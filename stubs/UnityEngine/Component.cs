// Stand-in for the Unity engine's Component, Transform, RectTransform and MonoBehaviour: the
// hierarchy, component lookups, coroutines and the messages that Unity sends to scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return gameObject.SelfAndChildren(includeInactive).SelectMany(go => go.GetComponents<T>()).ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (var parent = transform; parent != null; parent = parent.parent)
            {
                var component = parent.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }

            return default(T);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> Children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent { get; private set; }

        /// <summary>
        /// Without rotation or scale: the parent's position plus the local one.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Keeps localPosition, so the world position moves with the new parent; Unity's SetParent
        /// keeps the world position by default.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            gameObject.ChangeActivation(() => SetParentSilently(newParent));
        }

        internal void SetParentSilently(Transform newParent)
        {
            parent?.Children.Remove(this);
            parent = newParent;
            newParent?.Children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component
    {
        private readonly List<IEnumerator> _coroutines = new List<IEnumerator>();
        private bool _awake;
        private bool _enabled;

        internal bool Started;

        /// <summary>
        /// Runs the routine up to its first yield now; each frame then runs it to its next yield.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                _coroutines.Add(routine);
            }
        }

        public void StopAllCoroutines()
        {
            _coroutines.Clear();
        }

        internal void Enable()
        {
            if (!_awake)
            {
                _awake = true;
                Send("Awake");
            }

            if (!_enabled && gameObject.activeInHierarchy)
            {
                _enabled = true;
                Send("OnEnable");
            }
        }

        internal void Disable()
        {
            if (!_enabled)
            {
                return;
            }

            _enabled = false;
            _coroutines.Clear();
            Send("OnDisable");
        }

        internal void SendDestroy()
        {
            if (_awake)
            {
                Send("OnDestroy");
            }
        }

        internal void RunCoroutines()
        {
            // Every routine steps once per frame whatever it yielded; Unity would wait out a
            // WaitForSeconds or a nested routine.
            foreach (var routine in _coroutines.ToArray())
            {
                if (_coroutines.Contains(routine) && !routine.MoveNext())
                {
                    _coroutines.Remove(routine);
                }
            }
        }

        /// <summary>
        /// Calls the most derived method of that name, whether public, protected or private.
        /// </summary>
        internal void Send(string message)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                                            null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
