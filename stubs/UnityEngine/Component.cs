// Plain stand-in of the Unity 4 engine's Component, Behaviour and MonoBehaviour, written for this
// project. Invoke, InvokeRepeating and coroutines are kept here and run by the Host's frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public Renderer renderer { get { return go.renderer; } }
        public AudioSource audio { get { return go.audio; } }
        public Animation animation { get { return go.animation; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Collider collider { get { return go.collider; } }
        public GUIText guiText { get { return go.GetComponent<GUIText>(); } }
        public ParticleEmitter particleEmitter { get { return go.particleEmitter; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public Component GetComponent(string type) { return go.GetComponent(type); }

        // Called on a fresh copy made by Instantiate, to copy what a shallow copy would share.
        internal virtual void OnCloned() { }

        internal Component CloneShallow() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled { get { return _enabled; } set { _enabled = value; } }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal float resumeAt;
        internal WWW www;
        internal bool finished;
        internal int readyFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal class Invocation
        {
            public string method;
            public float due, rate;
        }

        internal List<Invocation> invocations = new List<Invocation>();

        internal override void OnCloned()
        {
            awoken = started = false;
            invocations = new List<Invocation>();
        }

        public void Invoke(string methodName, float time)
        {
            invocations.Add(new Invocation { method = methodName, due = Time.time + time, rate = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Invocation { method = methodName, due = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke() { invocations.Clear(); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Host.coroutines)
                if (c.owner == this && c.methodName == methodName) c.finished = true;
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
