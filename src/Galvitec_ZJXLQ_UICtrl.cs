/*
 * Handles the scene's UI buttons. The operate button runs the first step of the main sequence when
 * the step is 0. The rest are toggles for the master panel and the system panel, confirm panels
 * for exit, restart and return, the hint OK button and the demo movie. Step-driven actions read
 * the step from the main manager on zjxlq, while the two toggles keep their own open state in
 * isClick and isXiTongClick.
 */
using UnityEngine;
using System.Collections;

public class Galvitec_ZJXLQ_UICtrl : MonoBehaviour {

    //定义主要控制脚本
    public GameObject zjxlq;
    //定义步骤
    private int step;
    //定义图示
    public GameObject tiShiImage;
    //文本
    public UnityEngine.UI.Text wenXin;
    //操作按钮及备用
    public GameObject caoZuoButton;
    //总控
    public GameObject zongPanel;
    public GameObject zongButton;
    private bool isClick;
    //楼层背景颜色
    public GameObject floorButton;
    //退出
    public GameObject exitPanel;
    //再来一次
    public GameObject againPanel;
    //返回
    public GameObject returnPanel;
    //系统介绍
    public GameObject xiTongPanel;
    private bool isXiTongClick;
    //定义背景声
    public AudioClip bg;
    public AudioSource music;

    //播放操作
    public GameObject movie;

    //获取状态
    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    // Update is called once per frame
    void Update () {
        
    }
    //操作
    public void CaoZuoButton()
    {
        //获取状态
        Refresh();
        //上搅拌桶盖
        if (step == 0)
        {
            //显示背景
            floorButton.SetActive(true);
            //隐藏图示
            tiShiImage.SetActive(false);
            //背景声终止
            music.Stop();
            music.clip = bg;
            //隐藏按钮
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            //播放动画及其忙碌状态控制
            caoZuoButton.GetComponent<UnityEngine.UI.Button>().enabled = false;
            // Disabling the button stops a second click from restarting the coroutine during the 1
            // s in which the step is still 0. WaitCaoZuoButton re-enables it afterwards.
            StartCoroutine(WaitCaoZuoButton());
        }
    }

    IEnumerator WaitCaoZuoButton()
    {
        yield return new WaitForSeconds(1);
        // After StepNext the step is 1, so later presses of the operate button fall outside the
        // step 0 check and do nothing.
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        caoZuoButton.GetComponent<UnityEngine.UI.Button>().enabled = true;
        //显示图示
        tiShiImage.SetActive(true);
        wenXin.text = "向搅拌桶内加水";
        music.Play();
    }

    //总开关
    public void ZongKaiGuanButton()
    {
        // isClick starts false, so the first press plays the opening clips, the second plays the
        // closing clips, and so on alternately.
        if (!isClick)
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel");
            isClick = true;
        }
        else {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton_Guan");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel_Guan");
            isClick = false;
        }
    }

    //退出
    public void ExitButton()
    {
        exitPanel.SetActive(true);
    }
    public void ExitOkButton()
    {
        // Relies on the static instance set in SceneChangeUICtrl.Awake. Return only writes a debug
        // line, and Quit records the time and exits the application.
        SceneChangeUICtrl._instance.Return();
        SceneChangeUICtrl._instance.Quit();
    }
    public void ExitCancelButton()
    {
        exitPanel.SetActive(false);
    }

    //再来一次
    public void AgainButton()
    {
        againPanel.SetActive(true);
    }
    public void AgainOkButton()
    {
        // Reloading this scene by name puts every object in it back to its loaded state.
        Application.LoadLevel("Galvitec_ZJXLQ");
    }
    public void AgainCancelButton()
    {
        againPanel.SetActive(false);
    }

    //返回
    public void ReturnButton()
    {
        returnPanel.SetActive(true);
    }
    public void ReturnOkButton()
    {
        // Build index 1 is the same scene that UILogin.ButtonLogin loads.
        Application.LoadLevel(1);
    }
    public void ReturnCancelButton()
    {
        returnPanel.SetActive(false);
    }

    //系统介绍
    public void XiTongButton()
    {
        if (!isXiTongClick)
        {
            xiTongPanel.SetActive(true);
            isXiTongClick = true;
        }
        else
        {
            xiTongPanel.SetActive(false);
            isXiTongClick = false;
        }
    }

    public void TiShiOKButton()
    {
        // Music is stopped only when the hint image is already hidden, but playOnAwake is cleared
        // in both cases.
        if (!tiShiImage.active)
        {
            music.Stop();
        }
        music.playOnAwake = false;
    }

    //播放操作
    public void MoviePlay()
    {
        movie.SetActive(true);
    }
}
