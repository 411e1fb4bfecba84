// Stand-ins of small outside assets (written from their callers in src/): the CnControls joystick,
// the sprite-masking asset (masking is drawing, which is not rebuilt, so it stays plain) and
// PlayerPrefsX's int arrays, kept in PlayerPrefs.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        /// <summary>STAND-IN ONLY: the host moves the joystick.</summary>
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
    }
}

public class SpriteMask : MonoBehaviour
{
    public static void updateFor(Transform t) { }
}

public class SpriteMaskingPart : MonoBehaviour { }

public static class PlayerPrefsX
{
    /// <summary>Keeps element i under the key "name_i".</summary>
    public static bool SetIntArray(string key, int[] intArray)
    {
        for (int i = 0; i < intArray.Length; i++) PlayerPrefs.SetInt(key + "_" + i, intArray[i]);
        return true;
    }
}
