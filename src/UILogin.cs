/*
 * Runs the login screen. ButtonLogin loads build index 1 and sets the static isPlay, after which
 * Update hides image i directly. Before that, Update starts Wait, which hides the image after a 3
 * s pause and a 2 s delay.
 */
using UnityEngine;
using System.Collections;
using System;

public class UILogin : MonoBehaviour {
    public static UILogin _instance = null;

    public UnityEngine.UI.Image i;

    public GameObject dengluPanel;
    /// <summary>
    /// Static, so it stays true after ButtonLogin's scene load and on any later return to this
    /// scene.
    /// </summary>
    public static bool isPlay = false;

    //登录交互
    public UnityEngine.UI.Text username;
    public UnityEngine.UI.InputField password;
    public static DateTime loginTime;


    void Awake()
    {
        _instance = this;
    }

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {

        if (!isPlay)
        {
            StartCoroutine(Wait());
        }
        else {
            i.gameObject.SetActive(false);
        }
    }


    public  void ButtonLogin()
    {
        Application.LoadLevel(1);
        isPlay = true;
    }


    IEnumerator Wait()
    {
        //登录界面停留
        yield return new WaitForSeconds(3f);

        //透明化
        UnityEngine.UI.Image tmp = i.gameObject.GetComponent<UnityEngine.UI.Image>();
        tmp.color -= new Color(0, 0, 0, Time.deltaTime);

        //消失
        yield return new WaitForSeconds(2.0f);
        i.gameObject.SetActive(false);
    }


}
