/*
 * Starts the drum at steps 3, 10, 17 and 24. While the shared step matches, its object is
 * highlighted. A click closes the scene colliders and plays the same rotation state on that pass's
 * machine. A per-pass coroutine then shows a speed readout, flashes a timing prompt, and after
 * 6.25 seconds advances the step and asks for the Stop button. The readout stays visible until
 * Galvitec_NHSY_DaoChuMeiYang hides it on the next click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_RunButton : MonoBehaviour
{
    public GameObject nhsy;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject niHuaJi;
    public GameObject niHuaJi1;
    public GameObject niHuaJi2;
    public GameObject niHuaJi3;
    public Text tiaoSuQiText;
    public GameObject timeTiShi_5;
    public GameObject timeTiShi_15;
    public GameObject timeTiShi_25;
    public GameObject timeTiShi_30;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        // These are the same four values that select a block in OnMouseDown.
        if (step == 3 || step == 10 || step == 17 || step == 24)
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

    void OnMouseDown()
    {
        Refresh();
        // Each step value picks a machine, a coroutine and a speed: 3 uses niHuaJi, Wait and
        // 20r/min; 10 uses niHuaJi1, Wait1 and 30r/min; 17 uses niHuaJi2, Wait2 and 40r/min; 24
        // uses niHuaJi3, Wait3 and 50r/min.
        if (step == 3)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // The clip set here is what the music.Play at the end of each coroutine starts.
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi.GetComponent<Animator>().Play("zhuan");
            StartCoroutine(Wait());
        }
        if (step == 10)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi1.GetComponent<Animator>().Play("zhuan");
            StartCoroutine(Wait1());
        }

        if (step == 17)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi2.GetComponent<Animator>().Play("zhuan");
            StartCoroutine(Wait2());
        }

        if (step == 24)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi3.GetComponent<Animator>().Play("zhuan");
            StartCoroutine(Wait3());
        }
    }

    /// <summary>
    /// Timeline from the click: the readout appears at once, timeTiShi_5 is shown at 2 s and hidden
    /// at 6 s, and at 6.25 s the step advances and the colliders reopen.
    /// </summary>
    IEnumerator Wait()
    {
        tiaoSuQiText.gameObject.SetActive(true);
        tiaoSuQiText.text = "20r/min";
        yield return new WaitForSeconds(2f);
        timeTiShi_5.SetActive(true);
        yield return new WaitForSeconds(4f);   
        timeTiShi_5.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        // The step reads 3 until this line, so Update keeps the button highlighted for the whole
        // run.
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击Stop按钮，倒出煤样";
        music.Play();
    }

    /// <summary>
    /// Second pass: same 2 s, 4 s and 0.25 s timings as Wait, with 30r/min and timeTiShi_15.
    /// </summary>
    IEnumerator Wait1()
    {
        tiaoSuQiText.gameObject.SetActive(true);
        tiaoSuQiText.text = "30r/min";
        yield return new WaitForSeconds(2f);
        timeTiShi_15.SetActive(true);
        yield return new WaitForSeconds(4f);
        timeTiShi_15.SetActive(false);
        yield return new WaitForSeconds(0.25f);   
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击Stop按钮，倒出煤样";
        music.Play();
    }

    /// <summary>
    /// Third pass: same timings, with 40r/min and timeTiShi_25.
    /// </summary>
    IEnumerator Wait2()
    {
        tiaoSuQiText.gameObject.SetActive(true);
        tiaoSuQiText.text = "40r/min";
        yield return new WaitForSeconds(2f);
        timeTiShi_25.SetActive(true);
        yield return new WaitForSeconds(4f);
        timeTiShi_25.SetActive(false);
        yield return new WaitForSeconds(0.25f);  
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击Stop按钮，倒出煤样";
        music.Play();
    }

    /// <summary>
    /// Fourth pass: same timings, with 50r/min and timeTiShi_30. After it, the step becomes 25,
    /// where Galvitec_NHSY_DaoChuMeiYang reacts.
    /// </summary>
    IEnumerator Wait3()
    {
        tiaoSuQiText.gameObject.SetActive(true);
        tiaoSuQiText.text = "50r/min";
        yield return new WaitForSeconds(2f);
        timeTiShi_30.SetActive(true);
        yield return new WaitForSeconds(4f);
        timeTiShi_30.SetActive(false);
        yield return new WaitForSeconds(0.25f);
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击Stop按钮，倒出煤样";
        music.Play();
    }
}
