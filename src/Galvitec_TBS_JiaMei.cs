/*
 * Coal-adding object of the agglomeration scene, active at step 2 of Galvitec_TBS_MainManage. A
 * click hides the hint, closes the manager's colliders, plays the pouring clip and starts Wait.
 * After 1 s, Wait swaps the tank's water object for the coal object. After 2 s more, it reopens
 * the colliders and advances the step to 3, where Galvitec_TBS_JiaoBan answers. It then shows the
 * arrow and the stirring hint with the bg clip.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_TBS_JiaMei : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject tongNeiShui;
    public GameObject tongNeiMei;
    public GameObject JianTou;

    public AudioClip bg;        //音效文件
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 2 lights this object.
        if (step == 2)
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
        if (step == 2)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            //发声
            music.clip = bg;

            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            transform.GetComponent<Animator>().Play("Galvitec_TBS_JiaMei_Pen");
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
        //加煤等待1s
        yield return new WaitForSeconds(1f);
        // Hiding tongNeiShui before showing tongNeiMei means the tank never shows both objects at
        // once.
        tongNeiShui.SetActive(false);
        tongNeiMei.SetActive(true);
        tongNeiMei.GetComponent<Animator>().Play("Galvitec_TBS_JiaMei_TongNei");
        //从加煤瓶倒入矿物的等待时间2s
        yield return new WaitForSeconds(2f);
        //开启一级步骤点击部件盒子碰撞器
        tbs.GetComponent<Galvitec_TBS_MainManage>().OpenObjBoxCollider();

        //步骤+1
        tbs.GetComponent<Galvitec_TBS_MainManage>().StepNext();
        // The arrow is reactivated before its state is played, because Animator.Play has no effect
        // on an inactive object.
        JianTou.SetActive(true);
        JianTou.GetComponent<Animator>().Play("Galvitec_TBS_JianTong_JiangBan");
        //提示板显示
        tiShiImage.SetActive(true);
        wenXin.text = "开启搅拌机，对矿浆进行搅拌";
        //发声
        music.Play();
    }
}
