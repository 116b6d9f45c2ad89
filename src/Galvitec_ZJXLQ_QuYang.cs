/*
 * Plays the sampling step of the simulation. Each frame it reads the current step from the main
 * manager on zjxlq, and it turns on this object's highlight components only while that step is 7.
 * A click at step 7 blocks other clicks, raises the first pair of pans, then swaps in a second and
 * a third pair for the next animations. After 6 s it advances the main step and restores input,
 * the hint and the background sound.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Galvitec_ZJXLQ_QuYang : MonoBehaviour {

    //定义主要控制脚本
    public GameObject zjxlq;
    //定义步骤
    private int step;
    //定义图示
    public GameObject tiShiImage;
    public UnityEngine.UI.Text wenXin;
    //定义煤盘及备用
    public GameObject jingMeiPan;
    public GameObject weiMeiPan;
    public GameObject jingMeiPan2;
    public GameObject weiMeiPan2;
    public GameObject jingMeiPan3;
    public GameObject weiMeiPan3;
    //定义背景声
    public AudioClip bg;
    public AudioSource music;

    //获取状态
    void Refresh()
    {
        // The step is read fresh on every call instead of being cached, so each check uses the
        // main manager's value at that moment.
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    // Update is called once per frame
    void Update()
    {
        Refresh();
        if (step == 7)
        {
            this.transform.GetComponent<SpectrumController>().enabled = true;
            this.transform.GetComponent<HighlightableObject>().enabled = true;
        }
        else {
            this.transform.GetComponent<SpectrumController>().enabled = false;
            this.transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }

    //操作
    void OnMouseDown()
    {
        //获取状态
        Refresh();
        // Clicks at any other step do nothing. During the sequence the colliders are closed, and
        // afterwards the step has moved past 7, so the sequence cannot start twice.
        if (step == 7)
        {
            //隐藏图示
            tiShiImage.SetActive(false);
            //背景声终止
            music.Stop();
            // Stop runs first, so the new clip is only heard when Wait calls Play at the end of
            // the sequence.
            music.clip = bg;
            //隐藏按钮
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            //播放动画
            jingMeiPan.GetComponent<Animator>().Play("Galvitec_ZJXLQ_QuYang_JingMei_Up");
            weiMeiPan.GetComponent<Animator>().Play("Galvitec_ZJXLQ_QuYang_WeiMei_Up");
            StartCoroutine(Wait());
        }
    }

    /// <summary>
    /// Timeline: 1.5 s for the up clips, 3 s for the second pair's clip, 1.5 s for the down clips,
    /// 6 s in all. Each pair is hidden before the next is shown, so only one pair is visible at a
    /// time.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        jingMeiPan.SetActive(false);
        weiMeiPan.SetActive(false);
        jingMeiPan2.SetActive(true);
        weiMeiPan2.SetActive(true);
        jingMeiPan2.GetComponent<Animator>().Play("Take 001");
        weiMeiPan2.GetComponent<Animator>().Play("Take 001");
        yield return new WaitForSeconds(3f);
        jingMeiPan2.SetActive(false);
        weiMeiPan2.SetActive(false);
        jingMeiPan3.SetActive(true);
        weiMeiPan3.SetActive(true);
        jingMeiPan3.GetComponent<Animator>().Play("Galvitec_ZJXLQ_QuYang_JingMei_Down");
        weiMeiPan3.GetComponent<Animator>().Play("Galvitec_ZJXLQ_QuYang_WeiMei_Down");
        yield return new WaitForSeconds(1.5f);
        // Both calls run in the same frame, so no Update sees the new step before the colliders
        // come back.
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        //显示图示
        tiShiImage.SetActive(true);
        wenXin.text = "取样后需先进行脱介操作，而后进行过滤、烘干";
        music.Play();
    }

}
