// Stand-in for the Unity engine, not the engine: only what src/ uses.
using System;

namespace UnityEngine {
    public class GameObject {
    }

    public class MonoBehaviour {
        public bool enabled = true;
        public GameObject gameObject;
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI {
}
