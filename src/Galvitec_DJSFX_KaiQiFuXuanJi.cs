/*
 * Drives a flotation machine for steps 5, 7 and 11 of the state held by Galvitec_DJSFX_MainManage.
 * Each frame, Update turns this object's SpectrumController and HighlightableObject on only for
 * those steps. A click on one of them hides the hint, swaps the clip, closes the manager's
 * colliders, plays the machine's open animation and starts a coroutine. Each coroutine times a
 * froth sequence on the pen objects and swaps trough objects. It then reopens the colliders, calls
 * StepNext, shows the next instruction and plays the queued clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_DJSFX_KaiQiFuXuanJi : MonoBehaviour {
    public GameObject djs;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;

    public GameObject fuXuanJi;
    public GameObject pen;
    public GameObject pen2;
    public GameObject pen3;
    public GameObject pen4;
    public GameObject kuang;
    public GameObject qianTongCuXuanCao;
    public GameObject weiMeiCao;
    public GameObject pen5;
    public GameObject pen6;
    public GameObject xinZhongKuangCao;   
    public GameObject xinJingXuanCao;
    public GameObject name1;
    public GameObject name2;

    /// <summary>
    /// Arrow that only the step 5 sequence turns back on and animates.
    /// </summary>
    public GameObject jianTou;
    public AudioClip bg;
    public AudioClip bg1;
    public AudioClip bg2;
    public AudioSource music;

    void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    private void Update()
    {
        Refresh();
        // The state is re-read every frame so the two components follow the manager; the set of
        // steps here matches the set OnMouseDown handles.
        if (step==5 || step == 7 || step == 11)
        {
            GetComponent<SpectrumController>().enabled = true;
            GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            GetComponent<SpectrumController>().enabled = false;
            GetComponent<HighlightableObject>().enabled = false;
        }
    }

    private void OnMouseDown()
    {
        Refresh();
        if (step == 5)
        {
            tiShiImage.SetActive(false);

            // The source stays silent for the whole sequence, because the new clip is only played
            // when the coroutine ends.
            music.Stop();
            music.clip = bg;

            // The step does not change until StepNext at the end of the coroutine, so the collider
            // close and open calls bracket the whole sequence.
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_DJS_FuXuanJi_Kai_New");
            // Lasts 1 + 9 + 14.3 + 0.5 + 1.5 = 26.3 s before the step advances.
            StartCoroutine(Wait());
        }
        if(step == 7)
        {
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg1;

            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_DJS_FuXuanJi_Kai_New");
            StartCoroutine(Wait_7());
        }
        if (step == 11)
        {
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg2;

            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_DJS_FuXuanJi_Kai_New");
            StartCoroutine(Wait_11());
        }
    }

    /// <summary>
    /// Unlike Wait_7 and Wait_11, this coroutine turns kuang off but never turns it on.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        pen.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("GuaPao");

        yield return new WaitForSeconds(9f);

        pen.GetComponent<Animator>().Play("Galvitec_DJS_Pen_WeiMei");
        yield return new WaitForSeconds(14.3f);
        kuang.SetActive(false);
        pen.SetActive(false);
        // pen is swapped for pen2, and pen2's move clip starts 0.5 s after pen2 becomes active.
        pen2.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        pen2.GetComponent<Animator>().Play("Galvitec_Pen2_Move");
        yield return new WaitForSeconds(1.5f);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "继续在该水槽中加入锌粗选所需药剂";

        music.Play();

        jianTou.SetActive(true);
        jianTou.GetComponent<Animator>().Play("Galvitec_DJS_jianTou");
    }

    IEnumerator Wait_7()
    {
        yield return new WaitForSeconds(1f);
        pen3.SetActive(true);
        kuang.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("GuaPao");

        yield return new WaitForSeconds(9f);
        pen3.GetComponent<Animator>().Play("Galvitec_DJS_Pen_WeiMei");
        yield return new WaitForSeconds(14.3f);
        
        kuang.SetActive(false);
        pen3.SetActive(false);
        pen4.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        pen4.GetComponent<Animator>().Play("Galvitec_Pen4_Move");
        yield return new WaitForSeconds(1.5f);
        // weiMeiCao replaces the roughing trough, and its two components are switched on directly,
        // because Update here only toggles this object's own components.
        qianTongCuXuanCao.SetActive(false);
        weiMeiCao.SetActive(true);
        weiMeiCao.GetComponent<SpectrumController>().enabled = true;
        weiMeiCao.GetComponent<HighlightableObject>().enabled = true;

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "此时水槽中的矿浆为尾矿矿浆，换槽";

        music.Play();
    }

    /// <summary>
    /// There is no 9 s wait before pen5's animation, so this sequence takes 1 + 14.3 + 0.5 + 1.5 =
    /// 17.3 s, against 26.3 s for the other two.
    /// </summary>
    IEnumerator Wait_11()
    {
        yield return new WaitForSeconds(1f);
        pen5.SetActive(true);
        kuang.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("GuaPao");

        pen5.GetComponent<Animator>().Play("Galvitec_DJS_Pen_WeiMei");
        yield return new WaitForSeconds(14.3f);
        kuang.SetActive(false);
        pen5.SetActive(false);
        pen6.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        pen6.GetComponent<Animator>().Play("Galvitec_Pen6_Move");
        yield return new WaitForSeconds(1.5f);

        xinJingXuanCao.SetActive(false);
        xinZhongKuangCao.SetActive(true);
        name1.SetActive(true);
        name2.SetActive(true);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "将铅铜粗选步骤中选出的矿浆在另一台浮选机上进行铅铜精选，倒入矿浆";

        music.Play();
    }

    
}
