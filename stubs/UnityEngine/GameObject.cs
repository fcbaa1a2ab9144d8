// Stand-in for Unity's GameObject: a named, activatable holder of components in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool persistent;
        private bool active = true;

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (!asset)
            {
                scene.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && !isAsset && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            active = value;
            if (!wasActive && activeInHierarchy)
            {
                AwakeTree();
            }
            else if (wasActive && !activeInHierarchy)
            {
                ForTree(go => go.components.ForEach(c => c.OnDeactivated()));
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// RequireComponent and DisallowMultipleComponent are ignored here, unlike Unity, which
        /// adds the required components and refuses a duplicate.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy)
            {
                c.OnActivated();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            ForTree(go =>
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is T t)
                        {
                            found.Add(t);
                        }
                    }
                }
            });
            return found.ToArray();
        }

        internal void ForTree(Action<GameObject> action)
        {
            action(this);
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.ForTree(action);
            }
        }

        internal void AwakeTree()
        {
            ForTree(go =>
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        c.OnActivated();
                    }
                }
            });
        }

        internal void Register()
        {
            ForTree(go =>
            {
                go.isAsset = false;
                if (!scene.Contains(go))
                {
                    scene.Add(go);
                }
            });
        }

        internal void RemoveComponent(Component c)
        {
            c.OnDestroyed();
            components.Remove(c);
        }

        internal void DestroyTree()
        {
            ForTree(go =>
            {
                foreach (Component c in go.components.ToArray())
                {
                    c.OnDestroyed();
                }
                go.destroyed = true;
                scene.Remove(go);
            });
            transform.SetParent(null);
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name, true);
            clone.active = active;
            map[this] = clone;
            map[transform] = clone.transform;
            clone.transform.CopyFrom(transform);
            clone.transform.SetParent(parent, false);
            foreach (Component c in components)
            {
                if (!(c is Transform))
                {
                    Component copy = c.CloneFor(clone);
                    clone.components.Add(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CloneTree(clone.transform, map);
            }
            return clone;
        }
    }
}
