/*
 * Water-adding object of the agglomeration scene, active at step 1 of Galvitec_TBS_MainManage. A
 * click hides the hint, closes the manager's colliders, plays the water-bucket clip and starts
 * Wait. After 1 s, Wait shows and animates the water in the tank. After 2 s more, it reopens the
 * colliders, moves the step to 2 for Galvitec_TBS_JiaMei and shows the next hint with the bg clip.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_JiaShui : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject tongNeiShui;

    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 1 lights this object.
        if (step == 1)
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
        if (step == 1)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            music.clip = bg;
            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animator>().Play("Galvitec_TBS_JiaShui_ShuiTong");
            StartCoroutine(Wait());
        }
    }

    void Refresh()
    {
        //每帧进行部件状态的刷新
        step = tbs.GetComponent<Galvitec_TBS_MainManage>().GetState();
    }
    IEnumerator Wait()
    {
        //加水等待1s
        yield return new WaitForSeconds(1f);
        // The water object is activated before its state is played, since an inactive Animator
        // would ignore Play.
        tongNeiShui.SetActive(true);
        tongNeiShui.GetComponent<Animator>().Play("Galvitec_TBS_JiaShui_Shui");
        //加水后，开启加水瓶盖的等待时间2s
        yield return new WaitForSeconds(2f);
        //开启一级步骤点击部件盒子碰撞器
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

        //步骤+1
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "向搅拌桶内加入煤样";
        //发声
        music.Play();
    }
}
