/*
 * Draws the progress texture at the screen's top-left corner, at its own pixel size, on every GUI
 * pass.
 */
using UnityEngine;
using Facebook;

public class Cargando : MonoBehaviour {


    public Texture2D progress;
    // Use this for initialization
    void Start () {
	}
	
	void Update () {
	
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, progress.width, progress.height), progress);
    }
}
