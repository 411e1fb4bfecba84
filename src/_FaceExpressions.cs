using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The patient's face: a smile or a sad look shown for some seconds before the usual face comes
/// back, or a sad look that stays. The scene sets the face image and its sprites.
/// </summary>
public class _FaceExpressions : MonoBehaviour
{
	public Image face;
	public Sprite usualFace, smileFace, sadFace;
	Coroutine showing;

	public void SmileExpression (float seconds)
	{
		Show (ShowE (smileFace, seconds));
	}

	public void SadExpression (float seconds)
	{
		Show (ShowE (sadFace, seconds));
	}

	/// <summary>
	/// Turns the face sad after the given seconds; it stays sad until another expression is shown.
	/// </summary>
	public void SadExpressionInitiate (int delay)
	{
		Show (SadE (delay));
	}

	void Show (IEnumerator expression)
	{
		// A new expression replaces the one still showing.
		if (showing != null)
			StopCoroutine (showing);
		showing = StartCoroutine (expression);
	}

	IEnumerator ShowE (Sprite expression, float seconds)
	{
		face.sprite = expression;
		yield return new WaitForSeconds (seconds);
		face.sprite = usualFace;
	}

	IEnumerator SadE (int delay)
	{
		yield return new WaitForSeconds (delay);
		face.sprite = sadFace;
	}
}
