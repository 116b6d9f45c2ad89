/*
 * Handles step 12 of the state held by the Galvitec_DJSFX_MainManage on djs. Refresh reads that
 * state every frame, and the object is highlighted only at that step. A click hides the hint,
 * swaps the clip, plays this object's animation and closes the other colliders. The coroutine then
 * animates qianTongJingXuanCao, hides pen, advances the step, shows the next instruction with the
 * new clip and starts the jianTou arrow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Galvitec_DJSFX_JiaKuangJiang_QianTongJiangXuan : MonoBehaviour {

    public GameObject djs;
    private int step;

    public GameObject tiShiImage;
    public UnityEngine.UI.Text wenXin;

    public GameObject qianTongJingXuanCao;
    public GameObject pen;
    public GameObject jianTou;

    public AudioClip bg;
    public AudioSource music;
    //相关方法
    private void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 12)
        {
            transform.GetComponent<SpectrumController>().enabled = true;
            transform.GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            transform.GetComponent<SpectrumController>().enabled = false;
            transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }

    private void OnMouseDown()
    {
        Refresh();
        if(step == 12)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            transform.GetComponent<Animator>().Play("Galvitec_Pen2_JiaKuangJiang");
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();//关闭其他实验品碰撞体
            StartCoroutine(QianTongJingXuan());
        }
    }
    IEnumerator QianTongJingXuan()
    {
        // Timeline: the tank animation starts at 1.5 s, pen hides at 4.5 s, and the step advances
        // at 7.5 s.
        yield return new WaitForSeconds(1.5f);
        qianTongJingXuanCao.GetComponent<Animator>().Play("Take 001");
        yield return new WaitForSeconds(3);
        pen.SetActive(false);
        yield return new WaitForSeconds(3);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();//打开其他实验品碰撞体
        // Advancing the step turns this object's highlight off on the next Update.
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "加入铅铜精选所需药剂";
        music.Play();
        //箭头动画
        jianTou.SetActive(true);
        // The arrow is started last, after the step has already moved on.
        jianTou.GetComponent<Animator>().Play("Galvitec_DJS_jianTou");
    }
}
