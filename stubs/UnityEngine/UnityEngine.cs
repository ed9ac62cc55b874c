// Stand-in for the Unity engine's UnityEngine API, which can't run here: only the members that
// 001_VelmeDorU3DAutomation uses. It does none of the engine's work.
using System;

namespace UnityEngine
{
    // A plain base class; the engine's own creates components and calls their Start.
    public class MonoBehaviour
    {
    }

    public static class Debug
    {
        // Writes the message as one line to standard output, where the engine's console would show it.
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
