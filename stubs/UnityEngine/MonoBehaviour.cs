// Stand-in for the Unity engine's MonoBehaviour (UnityEngine): the engine finds a script's
// messages (Awake, OnEnable, Start, Update...) by name, private ones too; coroutines run in Engine.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool live;
        internal bool started;

        internal void ResetLife()
        {
            awoken = false;
            live = false;
            started = false;
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
