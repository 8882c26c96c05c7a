// Stand-in for the Unity engine's UnityEngine.Object: instance ids, Instantiate, Destroy and
// FindObjectOfType over the objects of the one loaded scene. No rendering, physics or layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private static int _lastInstanceId;
        private int _instanceId = ++_lastInstanceId;

        public string name;

        public int GetInstanceID()
        {
            return _instanceId;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.ActiveComponents.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A component passed here throws an invalid cast in this stub, unlike Unity, which removes
        /// just that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject) obj).Destroy();
        }

        /// <summary>
        /// Copies the original's whole object with its children and components; serialized fields
        /// are copied as Unity copies them, references inside the copied objects pointing at their
        /// copies. The copy gets its messages once it is placed under the parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var source = (original as Component)?.gameObject ?? (GameObject) (Object) original;
            var copies = new Dictionary<Object, Object>();
            var root = CopyObject(source, null, copies);
            foreach (var pair in copies)
            {
                CopySerializedFields(pair.Key, pair.Value, copies);
            }

            root.ChangeActivation(() =>
            {
                root.IsPrefab = false;
                root.transform.SetParentSilently(parent);
            });
            return (T) copies[original];
        }

        private static GameObject CopyObject(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name, source.transform.GetType()) { IsPrefab = parent == null };
            copy.transform.SetParentSilently(parent);
            copy.SetActiveSilently(source.activeSelf);
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var component in source.Components.Where(c => !(c is Transform)))
            {
                copies[component] = copy.AddComponent(component.GetType());
            }

            foreach (var child in source.transform.Children)
            {
                CopyObject(child.gameObject, copy.transform, copies);
            }

            return copy;
        }

        private static void CopySerializedFields(object from, object to, Dictionary<Object, Object> copies)
        {
            for (var type = from.GetType(); type != null && type != typeof(Object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                                     System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    // Public fields marked NonSerialized are copied here too, unlike Unity, which
                    // does not copy them.
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && !field.IsInitOnly)
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), copies));
                    }
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> copies)
        {
            switch (value)
            {
                case null:
                case string _:
                case Delegate _:
                    return value;
                case Object obj:
                    return copies.TryGetValue(obj, out var copy) ? copy : obj;
                case Array array:
                    var arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (var i = 0; i < array.Length; i++)
                    {
                        arrayCopy.SetValue(CopyValue(array.GetValue(i), copies), i);
                    }
                    return arrayCopy;
                case IList list:
                    var listCopy = (IList) Activator.CreateInstance(list.GetType());
                    foreach (var item in list)
                    {
                        listCopy.Add(CopyValue(item, copies));
                    }
                    return listCopy;
            }

            if (value.GetType().IsValueType)
            {
                return value;
            }

            var objectCopy = Activator.CreateInstance(value.GetType(), true);
            CopySerializedFields(value, objectCopy, copies);
            return objectCopy;
        }
    }
}
