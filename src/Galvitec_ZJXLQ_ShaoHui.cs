/*
 * Runs the ashing step. While the main manager reports step 9, this object is highlighted. A click
 * then blocks other input, plays the fume-hood animation and, 2 s later, plays this object's own
 * clip. After 29 more seconds it reopens the colliders, advances the step and shows the closing
 * hint.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Galvitec_ZJXLQ_ShaoHui : MonoBehaviour {

    //定义主要控制脚本
    public GameObject zjxlq;
    //定义步骤
    private int step;
    //定义图示
    public GameObject tiShiImage;
    public UnityEngine.UI.Text wenXin;
    //通风橱
    public GameObject yanMo;
    //定义背景声
    public AudioClip bg;
    public AudioSource music;

    //获取状态
    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    // Update is called once per frame
    void Update()
    {
        Refresh();
        if (step == 9)
        {
            transform.GetComponent<SpectrumController>().enabled = true;
            transform.GetComponent<HighlightableObject>().enabled = true;
        }
        else{
            transform.GetComponent<SpectrumController>().enabled = false;
            transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }

    //操作
    void OnMouseDown()
    {
        //获取状态
        Refresh();
        // Only step 9 starts the sequence, and closing the colliders stops further clicks during
        // the 31 s it runs.
        if (step == 9)
        {
            //隐藏图示
            tiShiImage.SetActive(false);
            //背景声终止
            music.Stop();
            music.clip = bg;

            //隐藏按钮
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            //播放动画
            yanMo.GetComponent<Animator>().Play("YanMo");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        // This object's clip starts 2 s after the fume-hood clip, and the step moves on 31 s after
        // the click.
        yield return new WaitForSeconds(2f);
        transform.GetComponent<Animator>().Play("Take 001");
        yield return new WaitForSeconds(29f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        //显示图示
        tiShiImage.SetActive(true);
        wenXin.text = "实验结束，读取数据";
        music.Play();
    }

}
