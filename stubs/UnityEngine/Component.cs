// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour: components on a GameObject, enabled, coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        // Engine bookkeeping (never copied by Instantiate).
        internal GameObject go;
        internal bool awoken, started;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }

        internal override string GetName() { return go == null ? base.GetName() : go.name; }
        internal override void SetName(string value) { if (go == null) base.SetName(value); else go.name = value; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the iterator to its first yield now; later steps run in EngineHost.Frame.
        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

        // Calls the method of that name (any access, no arguments) after the given seconds.
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }
    }

    public sealed class Coroutine
    {
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
