/*
 * UI button handlers for the slurry scene. It covers the main menu toggle, the system panel, the
 * exit, replay and return confirmations, the coal-weighing panel at step 0 and the reference data
 * file at step 30. The step is read from the Galvitec_NHSY_MainManage on nhsy only when a
 * step-gated button is pressed, not every frame. Each confirm dialog follows the same pattern: one
 * button shows its panel, the OK button acts and the Cancel button hides the panel again.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class Galvitec_NHSY_UICtrl : MonoBehaviour {
    public GameObject nhsy;                     //矿浆主管理
    private int step;                           //步骤
    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //文字

    public GameObject meiYangChengQuPanel;      //煤样称取面板
    private bool isMeiYangChengQuClick;
    public GameObject meiYanG_1;
    public GameObject meiYanG_2;
    public GameObject meiYanG_3;
    public GameObject meiYanG_4;

    //总UI按钮开关
    private bool isClick;
    private bool isXiTongClick;
    public GameObject zongButton;
    public GameObject zongPanel;
    //系统按钮
    public GameObject xiTongPanel;
    public GameObject exitPanel;
    public GameObject againPanel;
    public GameObject returnPanel;

    public AudioClip bg;        //音效文件
    public AudioSource music;

    public GameObject movie;

	// Update is called once per frame
	void Update ()
    {

    }

    /// <summary>
    /// Called only by the step-gated buttons, since Update is empty.
    /// </summary>
    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();

    }

    public void ZongKaiGuanButton()//总开关
    {
        if (isClick == false)
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel");
            isClick = true;
        }
        else
        {
            zongButton.GetComponent<Animator>().Play("Galvitec_FXZ_ZongButton_Guan");
            zongPanel.GetComponent<Animator>().Play("Galvitec_FXZ_ZongPanel_Guan");
            isClick = false;
        }
    }
    /// <summary>
    /// Flips the system panel between shown and hidden, using isXiTongClick rather than the panel's
    /// own active state.
    /// </summary>
    public void XiTongButton()//系统按钮
    {
        if (isXiTongClick == false)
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
    public void MoviePlay()
    {
        movie.SetActive(true);
    }
    public void ExitButton()//退出
    {
        exitPanel.SetActive(true);
    }
    public void ExitOkButton()
    {
        // Calls Return on the SceneChangeUICtrl singleton before Quit, in that order.
        SceneChangeUICtrl._instance.Return();
        SceneChangeUICtrl._instance.Quit();
    }
    public void ExitCancelButton()
    {
        exitPanel.SetActive(false);
    }
    public void AgainButton()//重玩
    {
        againPanel.SetActive(true);

    }
    public void AgainOkButton()
    {

        // Reloads this scene by name, which rebuilds every object in it, including the manager's
        // step.
        Application.LoadLevel("Galvitec_NHSY");
    }
    public void AgainCancelButton()
    {
        againPanel.SetActive(false);
    }

    public void ReturnButton()
    {
        returnPanel.SetActive(true);
    }
    public void ReturnOkButton()
    {

        SceneChangeUICtrl._instance.Return();

        // Loads the scene at build index 1 after calling SceneChangeUICtrl's Return.
        Application.LoadLevel(1);
    }
    public void ReturnCancelButton()
    {
        returnPanel.SetActive(false);
    }


    /// <summary>
    /// Works only at step 0. It opens the weighing panel and closes the manager's colliders, which
    /// stay closed until MeiYangChengQu_OK_Wait reopens them.
    /// </summary>
    public void MeiYangChengQuButton()//煤样称取按钮
    {
        Refresh();
        if (step == 0)
        {
            tiShiImage.SetActive(false);             //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            //第一步，弹出煤样称取面板
            meiYangChengQuPanel.SetActive(true);
            //上个步骤关闭部件盒子
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
        }
    }
    /// <summary>
    /// Also checks step 0. The step does not change until the coroutine finishes a second later.
    /// </summary>
    public void MeiYangChengQu_OK()//煤样称取确认，关闭面板
    {
        Refresh();
        if (step == 0)
        {
            meiYangChengQuPanel.SetActive(false);
            //加煤样
            meiYanG_1.SetActive(true);
            meiYanG_2.SetActive(true);
            meiYanG_3.SetActive(true);
            meiYanG_4.SetActive(true);
            StartCoroutine(MeiYangChengQu_OK_Wait());
        }
    }
    /// <summary>
    /// After 1 s this coroutine advances the step from 0 to 1 and then reopens the colliders, the
    /// reverse of the order used in the object scripts.
    /// </summary>
    IEnumerator MeiYangChengQu_OK_Wait()
    {
        yield return new WaitForSeconds(1);
        //步骤+1
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        //开启一级步骤点击部件盒子碰撞器
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "向转筒泥化机中加入煤样";
        //发声
        music.Play();
    }

    public void ShuJuCanKaoButton()//数据参考按钮
    {
        Refresh();
        
        // Only at step 30, which Galvitec_NHSY_ShaoHui sets on its way out.
        if (step == 30)
        {
            tiShiImage.SetActive(false);             //关闭提示板
            music.Stop();

            string fileName = Application.dataPath + "/xls/nihua.xls";
            string fileNameToAdd = Application.dataPath + "/xls/nihua2.xls";

            FileInfo toAdd = new FileInfo(fileNameToAdd);
            // File.Copy without an overwrite flag throws if the target exists, so any earlier copy
            // is deleted first. Both branches end in the same copy, so the opened file is always a
            // fresh copy of nihua.xls.
            if (toAdd.Exists)
            {
                toAdd.Delete();
                File.Copy(fileName, fileNameToAdd);
            }
            else
                File.Copy(fileName, fileNameToAdd);

            // The copy opens through the desktop's file opener.
            Application.OpenURL(fileNameToAdd);
        }
    }
    public void TiShiOKButton()
    {
        // Stops the sound only while the hint board is inactive. GameObject.active is the older
        // form of activeSelf.
        if (tiShiImage.active == false)
        {
            music.Stop();
        }
        // Clearing playOnAwake only affects later activations of the AudioSource; it does not stop
        // the current playback.
        music.playOnAwake = false;
    }
}
