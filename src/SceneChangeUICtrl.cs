/*
 * Drives the main menu. Eight scene buttons sit on a ring of eight fixed positions, and the next
 * and last buttons rotate them one slot with a short tween, leaving only the button on slot 0
 * clickable. Each scene button stores the login time and a scene number in PlayerPrefs, then loads
 * its experiment scene. Other scenes reach Quit and Return through the static _instance. pos is
 * filled from the buttons' positions in Awake, before any rotation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class SceneChangeUICtrl : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so other scripts can call Return and Quit once a SceneChangeUICtrl has
    /// awoken. It stays null before that.
    /// </summary>
    public static SceneChangeUICtrl _instance;

    //按钮
    public GameObject[] btn;
    /// <summary>
    /// Slot positions of the ring. The size 8 matches the % 8 in both rotations, so btn needs at
    /// least eight entries, and StartPos reads btn[0] to btn[7].
    /// </summary>
    Vector3[] pos = new Vector3[8];

    public Button nextButton;
    public Button lastButton;

    //登录退出时间
    private DateTime quitTime;
    private DateTime quitDateTime;
    private DateTime loginDateTime;
    //数据交互
    private ServiceAPI s = new ServiceAPI();

    /// <summary>
    /// Rotation offset: button i sits on slot (i + index) % 8. NextButton turns 0 into 8 before
    /// decrementing, so index never goes negative. LastButton only increments it, and % 8 keeps the
    /// slot between 0 and 7.
    /// </summary>
    private int index = 0;

    /// <summary>
    /// After each rotation this holds the value set for the last button in btn: false if that
    /// button landed on slot 0, true otherwise.
    /// </summary>
    public static bool isClick = false;

    /// <summary>
    /// Records the slot positions before Start runs, and resets the stored scene number to 0 each
    /// time this menu loads.
    /// </summary>
    void Awake()
    {

        _instance = this;
        StartPos();
        PlayerPrefs.SetInt("date", 0);
    }

    // Use this for initialization
    void Start () {
        //返回后实验场景位置条目重置
        switch (PlayerPrefs.GetInt("date"))
        {
            // Because Awake has just stored 0, this case is taken unless another script changes
            // the key before Start. Every case from 0 to 8 stores the same eight positions as
            // StartPos.
            case 0:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 1:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 2:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 3:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 4:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 5:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;

                    break;
                }
            case 6:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 7:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
            case 8:
                {
                    pos[0] = btn[0].transform.position;
                    pos[1] = btn[1].transform.position;
                    pos[2] = btn[2].transform.position;
                    pos[3] = btn[3].transform.position;
                    pos[4] = btn[4].transform.position;
                    pos[5] = btn[5].transform.position;
                    pos[6] = btn[6].transform.position;
                    pos[7] = btn[7].transform.position;
                    break;
                }
        }
    }

    /// <summary>
    /// Copies each button's current world position into the matching slot, so the layout at load
    /// time defines the ring.
    /// </summary>
    void StartPos()
    {
        pos[0] = btn[0].transform.position;
        pos[1] = btn[1].transform.position;
        pos[2] = btn[2].transform.position;
        pos[3] = btn[3].transform.position;
        pos[4] = btn[4].transform.position;
        pos[5] = btn[5].transform.position;
        pos[6] = btn[6].transform.position;
        pos[7] = btn[7].transform.position;
    }

    // Update is called once per frame
    void Update () {

    }
    //下一步
    public void NextButton()
    {
        //操作动画播放之前按钮无效
        nextButton.GetComponent<Button>().enabled = false;

        // Worked example from index 0: it becomes 8 and then 7, so button 1 moves to slot (1 + 7)
        // % 8 = 0 and is the only scene button enabled. A second press gives index 6 and puts
        // button 2 on slot 0.
        if (index <= 0)
        {   
            index = 8;
        }
        index--;
        
        for (int i = 0; i < btn.Length; i++)
        {
            // timeScale goes to 0 inside the loop and back to 1 after it, all within this one
            // call. SetUpdate(true) makes each 0.2 s move run on unscaled time whatever timeScale
            // is.
            Time.timeScale = 0;
            // Every tween sets the same callback, so nextButton is enabled again as soon as any of
            // the 0.2 s moves completes.
            btn[i].transform.DOMove(pos[(i + index) % 8], 0.2f).SetUpdate(true).onComplete = delegate () { 
                nextButton.GetComponent<Button>().enabled = true;
            };
            // Only the button landing on slot 0 gets its Button enabled, and the others are
            // disabled, so only the front item can be pressed.
            if (((i + index) % 8) == 0)
            {

                btn[i].GetComponent<Button>().enabled = true;
                isClick = false;
            }
            else {

                btn[i].GetComponent<Button>().enabled = false;
                isClick = true;
            }
        }
        Time.timeScale = 1;
    }

    //上一步
    public void LastButton()
    {

        //操作动画播放之前按钮无效
        lastButton.GetComponent<Button>().enabled = false;

        // Example: from index 7 the index becomes 8, so button i lands on slot i and button 0 is
        // on slot 0. This undoes the NextButton press that produced 7.
        index = index + 1;
        for(int i=0;i< btn.Length; i++)
        {
            Time.timeScale = 0;
            btn[i].transform.DOMove(pos[(i + index) % 8], 0.2f).SetUpdate(true).onComplete= () => {
                lastButton.GetComponent<Button>().enabled = true;
            };
            if (((i + index) % 8) == 0)
            {

                btn[i].GetComponent<Button>().enabled = true;
                isClick = false;
            }
            else
            {

                btn[i].GetComponent<Button>().enabled = false;
                isClick = true;
            }
        }
        Time.timeScale = 1;
    }

    //退出
    public void TBSButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        // The login time is kept as text, in DateTime's default string format for the current
        // culture.
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        // Each scene button writes its own number, from 1 for TBS to 8 for ZJXLQ. Awake resets it
        // to 0 when this menu loads.
        PlayerPrefs.SetInt("date", 1);
        Application.LoadLevel("Galvitec_TBS");
    }
    public void DJSButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 2);
        Application.LoadLevel("Galvitec_DJS");
    }
    public void FXZButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 3);
        Application.LoadLevel("Galvitec_FXZ");
    }
    public void FBSFButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 4);
        Application.LoadLevel("Galvitec_FBSF");
    }
    public void LQMDButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 5);
        Application.LoadLevel("Galvitec_LQMD");
    }
    public void TTButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 6);
        Application.LoadLevel("Galvitec_TT");
    }
    public void NHSYButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 7);
        Application.LoadLevel("Galvitec_NHSY");
    }
    public void ZJXLQButton()
    {
        //保存登录时间
        loginDateTime = System.DateTime.Now;
        PlayerPrefs.SetString("LoginDateTime", loginDateTime.ToString());
        PlayerPrefs.SetInt("date", 8);
        Application.LoadLevel("Galvitec_ZJXLQ");
    }

    //退出
    public void QuitButton()
    {
        // Routes the menu's quit button through the same Quit that
        // Galvitec_ZJXLQ_UICtrl.ExitOkButton uses.
        this.Quit();
    }
    /// <summary>
    /// 退出游戏
    /// </summary>
	public void Quit()
    {
        //记录退出时间
        quitTime = System.DateTime.Now;
        Application.Quit();
    }

    /// <summary>
    /// 后台返回仿真
    /// </summary> 
    public void Return()
    {
        // Only writes a debug line. ExitOkButton calls it just before Quit.
        Debug.Log("OOO");
    }
}
