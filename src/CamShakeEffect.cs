using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes this transform's local position a number of times, then puts it back. A call during a
/// shake adds its shakes to the running one, so the rest position is kept.
/// </summary>
public class CamShakeEffect : MonoBehaviour
{
	public static CamShakeEffect myScript;
	public float ShakeAmount = 0.1f;
	public float ShakeTime = 0.05f;
	Vector3 RestPos;
	int ShakesLeft;

	void Awake()
	{
		myScript = this;
	}

	public void CallEffect(int Times)
	{
		if (ShakesLeft == 0)
		{
			RestPos = transform.localPosition;
			ShakesLeft = Times;
			StartCoroutine("Shake");
		}
		else
		{
			ShakesLeft += Times;
		}
	}

	IEnumerator Shake()
	{
		while (ShakesLeft > 0)
		{
			ShakesLeft--;
			transform.localPosition = RestPos + new Vector3(Random.Range(-ShakeAmount, ShakeAmount), Random.Range(-ShakeAmount, ShakeAmount), 0);
			yield return new WaitForSeconds(ShakeTime);
		}
		transform.localPosition = RestPos;
	}
}
