// Stand-in for Unity's MonoBehaviour: runs the script's Awake, OnEnable, Start, Update, OnDisable
// and OnDestroy as Unity does, and its coroutines once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine, null);
        }

        /// <summary>
        /// Only a parameterless method is found here, and a missing one throws a
        /// NullReferenceException. Unity also accepts a method taking one argument, and logs an
        /// error when no method is found.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = FindMessage(GetType(), methodName);
            return StartCoroutine((IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            coroutines.RemoveAll(c => c.methodName == methodName);
        }

        public void StopAllCoroutines()
        {
            coroutines.Clear();
        }

        private Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            var coroutine = new Coroutine(routine, methodName);
            coroutines.Add(coroutine);
            if (!coroutine.Step())
            {
                coroutines.Remove(coroutine);
            }
            return coroutine;
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (coroutines.Contains(c) && !c.Step())
                {
                    coroutines.Remove(c);
                }
            }
        }

        internal override void OnActivated()
        {
            if (!awoken)
            {
                awoken = true;
                SendMessage("Awake");
            }
            if (enabled && gameObject.activeInHierarchy)
            {
                SendMessage("OnEnable");
            }
        }

        internal override void OnDeactivated()
        {
            coroutines.Clear();
            if (enabled)
            {
                SendMessage("OnDisable");
            }
        }

        internal override void OnEnabledChanged()
        {
            if (gameObject.activeInHierarchy && awoken)
            {
                SendMessage(enabled ? "OnEnable" : "OnDisable");
            }
        }

        internal override void OnDestroyed()
        {
            if (destroyed)
            {
                return;
            }
            if (gameObject.activeInHierarchy && enabled && awoken)
            {
                SendMessage("OnDisable");
            }
            coroutines.Clear();
            if (awoken)
            {
                SendMessage("OnDestroy");
            }
            base.OnDestroyed();
        }

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CloneFor(owner);
            copy.awoken = false;
            copy.started = false;
            copy.coroutines = new List<Coroutine>();
            return copy;
        }

        /// <summary>Calls the script's message method of that name, if it has one.</summary>
        internal void SendMessage(string message)
        {
            MethodInfo method = FindMessage(GetType(), message);
            if (method == null)
            {
                return;
            }
            try
            {
                // A message method that returns IEnumerator, such as an IEnumerator Start, is only
                // called and its enumerator dropped, so its body never runs. Unity runs such a
                // Start as a coroutine.
                method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        private static MethodInfo FindMessage(Type type, string name)
        {
            lock (messages)
            {
                if (!messages.TryGetValue((type, name), out MethodInfo found))
                {
                    for (Type t = type; t != null && found == null; t = t.BaseType)
                    {
                        found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    }
                    messages[(type, name)] = found;
                }
                return found;
            }
        }
    }
}
