/*
 * Handles the final ashing object of the slurry scene. It is highlighted and clickable only at
 * manager step 29. A click hides the hint, closes the manager's colliders, plays this object's
 * Animator state "Take 001" and starts Wait. After a fixed 29 seconds, Wait reopens the colliders
 * and advances the step. It then shows the closing hint with the bg clip.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_NHSY_ShaoHui : MonoBehaviour {
    public GameObject nhsy;                     //矿浆制备主管理器，脚本Leest_NHSY_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字

    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 29 lights this object; every other step turns both effects off each frame.
        if (step == 29)
        {
            transform.GetComponent<SpectrumController>().enabled = true;        //开启高亮效果
            transform.GetComponent<HighlightableObject>().enabled = true;       //开启描边效果
        }
        else
        {
            transform.GetComponent<SpectrumController>().enabled = false;        //关闭高亮效果
            transform.GetComponent<HighlightableObject>().enabled = false;       //关闭描边效果
        }
    }

    void OnMouseDown()
    {
        Refresh();
        if (step == 29)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            // This object plays its clip through an Animator, unlike Galvitec_NHSY_ShaiFen, which
            // uses the legacy Animation component.
            transform.GetComponent<Animator>().Play("Take 001");
            StartCoroutine(Wait());
        }

    }

    void Refresh()
    {
        //每帧进行部件状态的刷新
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }
    IEnumerator Wait()
    {
        // The colliders stay closed for the full 29 s.
        yield return new WaitForSeconds(29f);
        //开启一级步骤点击部件盒子碰撞器
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();

        //步骤+1
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "实验结束，查看参考数据";
        //发声
        music.Play();

    }
}
