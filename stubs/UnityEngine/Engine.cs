// Stand-in for the Unity engine's device, screen, log and gizmo services: the host sets what the device would give, and each gizmo draw is logged instead of rendered.
using System;
using System.IO;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class SystemInfo
    {
        public static float batteryLevel = -1f;
    }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;

        // the Assets folder under the working directory, as in the editor
        public static string dataPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets"); }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp"); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Gizmos
    {
        public static Color color;
        public static Matrix4x4 matrix;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Debug.Log("Gizmos.DrawLine " + from + " " + to + " " + color);
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
            Debug.Log("Gizmos.DrawWireCube " + center + " " + size + " " + color);
        }
    }
}
