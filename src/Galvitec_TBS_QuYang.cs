/*
 * Sampling object of the agglomeration scene, active at step 5 of Galvitec_TBS_MainManage. A click
 * hides the hint, closes the manager's colliders, plays the sample bottle's rising clip and starts
 * Wait. Wait hands the motion from pen to pen1 to yangPen, then shows the density images and the
 * second sample bottle. It then reopens the colliders, moves the step to 6 for Galvitec_TBS_GuoLv
 * and shows the filtering hint with the bg clip.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_QuYang : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject pen;
    public GameObject pen1;
    public GameObject yangPen;
    public GameObject yangPen2;
    public GameObject miduImage;
    public GameObject miduImage1;

    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 5 lights this object.
        if (step == 5)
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
        if (step == 5)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();

            //发声
            music.clip = bg;

            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            // The clip plays on pen, not on this object, which acts only as the click target.
            pen.GetComponent<Animator>().Play("Galvitec_TBS_QuYangPen_Up");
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
        yield return new WaitForSeconds(2f);
        // Each hand-off hides the previous bottle before showing the next, so only one bottle is
        // visible at a time.
        pen.SetActive(false);
        pen1.SetActive(true);
        pen1.GetComponent<Animator>().Play("Take 001");
        yield return new WaitForSeconds(1f);
        pen1.SetActive(false);
        yangPen.SetActive(true);
        yangPen.GetComponent<Animator>().Play("Galvitec_TBS_QuYangPen_Down");
        //等待2s
        yield return new WaitForSeconds(2f);
        miduImage.SetActive(true);
        miduImage1.SetActive(true);
        yangPen2.SetActive(true);
        // The sequence totals 5.1 s: 2 s for the rise, 1 s for pen1, 2 s for the descent, then 0.1
        // s after the readouts appear.
        yield return new WaitForSeconds(0.1f);
        //开启一级步骤点击部件盒子碰撞器
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

        //步骤+1
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "进行过滤烘干步骤";
        //发声
        music.Play();
    }
}
