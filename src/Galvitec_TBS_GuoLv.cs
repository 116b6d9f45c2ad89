/*
 * Filtering-and-drying object of the agglomeration scene, active at step 6 of
 * Galvitec_TBS_MainManage. A click clears the density readouts and sample bottles, closes the
 * manager's colliders, plays the Animator state "GuoLv" and starts Wait. Wait runs the drying
 * animation on ganZao and, after 8.2 s in all, reopens the colliders. It then moves the step to 7,
 * where Galvitec_TBS_ShaoHui takes over.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_GuoLv : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject ganZao;                   //干燥动画
    public GameObject yangPen;
    public GameObject yangPen2;
    public GameObject miduImage;
    public GameObject miduImage1;
    public GameObject miDu1;
    public GameObject miDu2;
    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Highlighted only at step 6; every other step turns both effects off each frame.
        if (step == 6)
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
        if (step == 6)
        {
            // Six display objects are hidden before the filter animation starts, so the scene
            // shows only the filtering.
            miDu1.SetActive(false);
            miDu2.SetActive(false);
            miduImage.SetActive(false);
            miduImage1.SetActive(false);
            yangPen.SetActive(false);
            yangPen2.SetActive(false);
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animator>().Play("GuoLv");//过滤动画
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
        // 6.2 s for filtering, then 2 s of drying, giving 8.2 s before the step advances.
        yield return new WaitForSeconds(6.2f);
        ganZao.GetComponent<Animator>().Play("Galvitec_TBS_GanZao");
        yield return new WaitForSeconds(2f);
        //开启一级步骤点击部件盒子碰撞器
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

        //步骤+1
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "进行烧灰";
        //发声
        music.Play();

    }
}
