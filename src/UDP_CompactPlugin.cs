/*
 * On startup, applies the Harmony patches in this assembly, then hands the plugin's folder to
 * OtherLoader so its bundles load.
 */
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using OtherLoader;

namespace SymeVex.UDP_Compact
{
    [BepInPlugin("SymeVex.UDP_Compact", "UDP_Compact", "0.0.0.0")]
    [BepInDependency("server.OtherLoader")]

    public partial class UDP_CompactPlugin : BaseUnityPlugin
    {
        internal static string BasePath;
        internal static new ManualLogSource Logger;

        private void Awake()
        {
            Logger = base.Logger;
            this.LoadAssets();
        }

        private void LoadAssets()
        {
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), "SymeVex.UDP_Compact");
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "SymeVex.UDP_Compact", "", "", "udp compact", "");
        }

        /// <summary>
        /// The static constructor runs before Awake, so BasePath already holds the plugin's folder
        /// when LoadAssets passes it to OtherLoader.
        /// </summary>
        static UDP_CompactPlugin() => BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
    }
}
