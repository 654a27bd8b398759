// Stand-in for the native "unlock all levels" purchase offer: it logs the offer and answers unpaid, so
// nothing is unlocked.
using UnityEngine;

public class NativePopUp : MonoBehaviour
{
	public static NativePopUp myScript;

	void Awake()
	{
		myScript = this;
	}

	public void UnLockAllLevels()
	{
		Debug.Log("NativePopUp: unlock all levels offered, not paid");
	}
}
