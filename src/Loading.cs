using UnityEngine;

//The script of the Loading scene: opens the level the menu handed over
public class Loading : MonoBehaviour {

	//Name of the level to open next, set before the Loading scene is asked for
	public static string levelName;

	// Use this for initialization
	void Start () {
		Application.LoadLevel (levelName);
	}
}
