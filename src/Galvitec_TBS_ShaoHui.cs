/*
 * Ashing object of the agglomeration scene, active at step 7 of Galvitec_TBS_MainManage. A click
 * hides the hint, closes the manager's colliders, plays "Take 001" and starts Wait. After 29 s,
 * Wait shows the closing hint, advances the step to 8 and plays the bg clip. It does not reopen
 * the colliders.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_ShaoHui : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 7 lights this object.
        if (step == 7)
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
        if (step == 7)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animator>().Play("Take 001");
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
        //加热持续时间29s
        yield return new WaitForSeconds(29f);
        

        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "实验结束，读取数据";
        // The step reaches 8 here, after the hint is already visible; no step object shown here
        // answers to 8.
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        music.Play();

    }
}
