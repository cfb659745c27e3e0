// Stand-in for the host: Unity, BepInEx, HarmonyX and OtherLoader, with only what the plugin uses.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine { public class MonoBehaviour { } }
namespace BepInEx.Logging { public class ManualLogSource { } }
namespace HarmonyLib { public class Harmony { public static Harmony CreateAndPatchAll(Assembly assembly, string id) => new(); } }
namespace OtherLoader { public static class OtherLoader { public static void RegisterDirectLoad(string folder, string guid, string dependencies, string loadFirst, string bundle, string loadLast) =>
    Console.WriteLine($"{guid} loads {File.ReadAllBytes(Path.Combine(folder, bundle)).Length} bytes of {bundle}"); } }

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { protected Logging.ManualLogSource Logger = new(); }

    static class Chainloader
    {
        static void Main(string[] args)
        {
            // Plugins are made with Activator and their Awake invoked directly, unlike BepInEx,
            // which adds each as a component so Unity calls Awake.
            foreach (var type in Assembly.LoadFrom(Path.GetFullPath(args[0])).GetTypes())
                if (type.IsSubclassOf(typeof(BaseUnityPlugin)))
                    type.GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(type), null);
        }
    }
}
