/*
 * Draws movietexture over the whole screen on every OnGUI call. Whenever the texture is not
 * playing, it starts it together with xc, which after time seconds stops it and deactivates movie.
 */
using UnityEngine;
using System.Collections;

public class Galvitec_TT_Moive_FanGun : MonoBehaviour
{
    public GameObject movie;
    public MovieTexture movietexture;
    public float time;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), movietexture, ScaleMode.StretchToFill);
        if (!movietexture.isPlaying)
        {
            movietexture.Play();
            StartCoroutine(xc());
        }
    }

    IEnumerator xc()
    {
        
        yield return new WaitForSeconds(time);
        movietexture.Stop();
        movie.SetActive(false);
    }
}
