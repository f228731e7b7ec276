// Stand-in for Unity's scene manager: scenes are built in code by the host. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// Host side: the scene names in build order, each with what builds its objects.
        /// </summary>
        public static readonly List<(string name, Action build)> buildSettings = new List<(string name, Action build)>();

        private static Scene active;
        private static int requested = -1;

        public static Scene GetActiveScene()
        {
            return active;
        }

        /// <summary>
        /// The load happens at the start of the next frame; the old objects live until then.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            int index = buildSettings.FindIndex(s => s.name == sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it is not in the build settings");
                return;
            }
            requested = index;
        }

        internal static void LoadRequested()
        {
            if (requested < 0)
            {
                return;
            }
            Engine.Clear();
            active = new Scene { name = buildSettings[requested].name, buildIndex = requested };
            requested = -1;
            buildSettings[active.buildIndex].build();
        }
    }
}
