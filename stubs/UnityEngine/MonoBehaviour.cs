// Stand-in of the Unity engine (not the engine): MonoBehaviour with coroutines and Invoke, the yield
// instructions. The frame loop that drives them is EngineHost.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal double resumeAt;
        internal Coroutine waitingFor;
        internal bool done;
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public sealed class SerializeField : System.Attribute { }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            return Run((IEnumerator)EngineHost.Invoke(m, this, args), methodName);
        }

        Coroutine Run(IEnumerator routine, string methodName)
        {
            var co = new Coroutine { owner = this, routine = routine, methodName = methodName };
            EngineHost.coroutines.Add(co);
            EngineHost.Advance(co);
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in EngineHost.coroutines)
                if (co.owner == this && co.routine == routine) co.done = true;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in EngineHost.coroutines)
                if (co.owner == this && co.methodName == methodName) co.done = true;
        }

        /// <summary>
        /// A method name that does not exist is skipped silently when the invoke comes due. Unity
        /// logs an error for it.
        /// </summary>
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.invokes.RemoveAll(i => i.owner == this && i.methodName == methodName);
        }

        public static void print(object message) { Debug.Log(message); }
    }
}
