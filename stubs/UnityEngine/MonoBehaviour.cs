// Stand-in for Unity's engine: UnityEngine.MonoBehaviour, the base of scripts: coroutines. Its
// messages (Awake, Start, Update, ...) are found by name through reflection in Engine.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine) { if (routine != null) Engine.StopCoroutines(this, routine); }
    }
}
