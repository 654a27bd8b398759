using UnityEngine;

/// <summary>
/// The Loading scene's script: loads the scene named in SceneName, set by whoever started the load.
/// </summary>
public class LoadingManager : MonoBehaviour {

	public static string SceneName;

	void Start () {
		Application.LoadLevel(SceneName);
	}
}
