/*
 * Runs a second flotation machine for steps 14 and 18 of the manager's state, in the same pattern
 * as Galvitec_DJSFX_KaiQiFuXuanJi. Update turns this object's SpectrumController and
 * HighlightableObject on only for those two steps. A click on either step stops the music, queues
 * a clip, closes the manager's colliders, plays the open animation and starts a 26.3 s coroutine.
 * Each coroutine runs a pen froth sequence and swaps trough objects, then reopens the colliders,
 * calls StepNext, shows the next instruction and plays the queued clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_DJSFX_KaiQiFuXuanJi2 : MonoBehaviour {
    public GameObject djs;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;

    public GameObject fuXuanJi;
    public GameObject pen7;
    public GameObject pen8;
    public GameObject kuang;
    public GameObject qianTongJingXuanCao;
    public GameObject qianTongZhongKuangCao;
    public GameObject pen9;
    public GameObject pen10;
    public GameObject qianTongFenLiCao;
    public GameObject qianJingKuangCao;
    public GameObject name;
    public GameObject name1;

    public AudioClip bg;
    public AudioClip bg1;
    public AudioSource music;

    void Refresh()
    {
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    private void Update()
    {
        Refresh();
        // On every other step both components stay off, so this object's two components are
        // enabled only on the steps OnMouseDown handles.
        if(step == 14 || step == 18)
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
        if(step == 14)
        {
            tiShiImage.SetActive(false);

            // The queued clip is not played until the coroutine ends, so this source stays silent
            // for the whole sequence.
            music.Stop();
            music.clip = bg;

            // The step does not change until StepNext at the end of the coroutine, so the collider
            // close and open calls bracket the whole sequence.
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_DJS_FuXuanJi_Kai_New");
            StartCoroutine(Wait());
        }

        if(step == 18)
        {
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg1;

            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_DJS_FuXuanJi_Kai_New");
            StartCoroutine(Wait_18());
        }
    }

    /// <summary>
    /// Timing is 1 + 9 + 14.3 + 0.5 + 1.5 = 26.3 s, the same as Wait_18.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        pen7.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("GuaPao");

        yield return new WaitForSeconds(9f);

        pen7.GetComponent<Animator>().Play("Galvitec_DJS_Pen_WeiMei");
        yield return new WaitForSeconds(14.3f);
        // kuang is turned off here, but unlike in Wait_18 it is not turned on earlier in this
        // coroutine.
        kuang.SetActive(false);
        pen7.SetActive(false);
        pen8.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        pen8.GetComponent<Animator>().Play("Galvitec_Pen8_Move");
        yield return new WaitForSeconds(1.5f);

        // qianTongJingXuanCao is replaced by qianTongZhongKuangCao, and the new trough's
        // components are enabled directly, because Update here covers only this object.
        qianTongJingXuanCao.SetActive(false);
        qianTongZhongKuangCao.SetActive(true);
        qianTongZhongKuangCao.GetComponent<SpectrumController>().enabled = true;
        qianTongZhongKuangCao.GetComponent<HighlightableObject>().enabled = true;

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "将铅铜中矿水槽换下，换上新水槽进行铅铜分离";

        music.Play();       
    }

    IEnumerator Wait_18()
    {
        yield return new WaitForSeconds(1f);
        kuang.SetActive(true);
        pen9.SetActive(true);
        fuXuanJi.GetComponent<Animator>().Play("GuaPao");

        yield return new WaitForSeconds(9f);
        pen9.GetComponent<Animator>().Play("Galvitec_DJS_Pen_WeiMei");
        yield return new WaitForSeconds(14.3f);

        kuang.SetActive(false);
        pen9.SetActive(false);
        pen10.SetActive(true);

        yield return new WaitForSeconds(0.5f);
        pen10.GetComponent<Animator>().Play("Galvitec_Pen10_Move");
        yield return new WaitForSeconds(1.5f);

        // Unlike in Wait, the trough swapped in here does not get its components enabled.
        qianTongFenLiCao.SetActive(false);
        qianJingKuangCao.SetActive(true);
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();

        

        tiShiImage.SetActive(true);
        // The two name objects are turned on only at the end of this step 18 sequence.
        name.SetActive(true);
        name1.SetActive(true);
        wenXin.text = "将选出的矿浆进行过滤，测品位";

        music.Play();
    }
}
