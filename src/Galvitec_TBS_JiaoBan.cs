/*
 * Stirrer button of the agglomeration scene, active at step 3 of Galvitec_TBS_MainManage. A click
 * hides the hint and the arrow, closes the manager's colliders, plays the button clip and starts
 * Wait. After 0.5 s, Wait hides the tank's coal object and a, then shows and animates jiaoBan.
 * After 1.5 s more, it reopens the colliders, moves the step to 4 for Galvitec_TBS_JiLiaoBeng and
 * shows jianTou1 with its animation and the pump hint.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_JiaoBan : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject tongNeiMei;
    public GameObject jiaoBan;
    public GameObject jianTou;
    public GameObject jianTou1;
    public GameObject a;

    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 3 lights this object.
        if (step == 3)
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
        if (step == 3)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            music.clip = bg;
            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            jianTou.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_TBS_AnNiu_Jiaoban");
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
        //等待0.5s
        yield return new WaitForSeconds(0.5f);
        // The static coal object and a are hidden before the stirring object appears, so the two
        // states never overlap on screen.
        tongNeiMei.SetActive(false);
        a.SetActive(false);
        jiaoBan.SetActive(true);
        jiaoBan.GetComponent<Animator>().Play("Galvitec_TBS_daTong_JiaoBan");
        //搅动1.5s
        yield return new WaitForSeconds(1.5f);
        //开启一级步骤点击部件盒子碰撞器
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

        //步骤+1
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();

        // Activated first so the following Play call takes effect.
        jianTou1.SetActive(true);
        jianTou1.GetComponent<Animator>().Play("Galvitec_TBS_JianTong_JiLiaoBeng");

        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "启动给料泵，并选择上升水流速度";
        //发声
        music.Play();
    }
}
