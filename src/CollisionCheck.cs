/*
 * Caches the scene's sound effect player and face expression component on start; nothing runs per
 * frame.
 */
using UnityEngine;

public partial class CollisionCheck : MonoBehaviour
{
    private SoundEffectPlay MSState;
    private _FaceExpressions _faceExpressions;
    public Sprite circle;

    void Start()
    {
        // Requires an active object named SoundEffects, otherwise Find returns null and this line
        // throws.
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
        _faceExpressions = FindObjectOfType<_FaceExpressions>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
