// Stand-in for the Unity engine's player loop, driven by the player: the scene's objects, the
// frame (Start, Update, due Invokes), the keys pressed for one frame, and the scene unload.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        internal static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        internal static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in Behaviours()) behaviour.Send("Update");
            foreach (var due in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(due);
                due.target.Send(due.method);
            }
            keysDown.Clear();
        }

        /// Ends the scene: its active behaviours get OnDisable and its objects are gone.
        internal static void Unload()
        {
            foreach (var root in objects.Where(o => o.transform.parent == null && o.activeSelf).ToList()) root.Notify(false);
            objects.Clear();
            invokes.Clear();
        }
    }
}
