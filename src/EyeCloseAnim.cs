using UnityEngine;

/// <summary>
/// The patient's closing eyes on the eye level; the level looks it up and calls nothing on it.
/// </summary>
public class EyeCloseAnim : MonoBehaviour
{
}
