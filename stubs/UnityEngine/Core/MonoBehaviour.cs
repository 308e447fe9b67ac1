// Stands in for UnityEngine.MonoBehaviour: a script component with coroutines and Invoke.
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout { get; set; } = true;

        public Coroutine StartCoroutine(IEnumerator routine) => Start(routine, null);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var method = Lifecycle.FindMethod(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError($"Coroutine '{methodName}' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
            return Start(routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in PlayerLoop.Coroutines.Where(c => c.Owner == this && c.Routine == routine))
            {
                c.Stop();
            }
        }

        public void StopCoroutine(Coroutine routine) => routine?.Stop();

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in PlayerLoop.Coroutines.Where(c => c.Owner == this && c.MethodName == methodName))
            {
                c.Stop();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in PlayerLoop.Coroutines.Where(c => c.Owner == this))
            {
                c.Stop();
            }
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
            => PlayerLoop.Invokes.Add(new PlayerLoop.Invocation(this, methodName, Time.time + time, repeatRate));

        public void CancelInvoke() => PlayerLoop.Invokes.RemoveAll(i => i.Target == this);

        public void CancelInvoke(string methodName)
            => PlayerLoop.Invokes.RemoveAll(i => i.Target == this && i.Method == methodName);

        public static void print(object message) => Debug.Log(message);

        private Coroutine Start(IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var coroutine = new Coroutine(this, routine, methodName);
            PlayerLoop.Coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }
}
