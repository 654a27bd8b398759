using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	// Whether the player signed in; read for the sign-in label.
	public static bool CSignIn;
}
