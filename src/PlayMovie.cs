/*
 * Shows a looping full-screen film through the immediate-mode GUI, with one button that stops the
 * film and hides the object in movie.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour {

    public MovieTexture movieTexture;

    public GameObject movie;

	// Use this for initialization
	void Start () {
        movieTexture.loop = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), movieTexture);
        // Playback restarts whenever it has stopped, so the film keeps running for as long as this
        // component draws.
        if (!movieTexture.isPlaying)
        {
            movieTexture.Play();
        }
        if (GUILayout.Button("停止演示"))
        {
            movieTexture.Stop();
            movie.SetActive(false);
        }
    }
}
