/*
 * At step 1 this object is highlighted. A click hides the hint, swaps the clip, blocks the
 * manager's colliders and plays Galvitec_TBS_JiaShui_ShuiTong. One second later Wait shows water
 * and plays its clip. Two seconds after that it reopens the colliders, moves the step to 2 and
 * shows the next hint with bg playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_ZJXLQ_JiaShui : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject water;
    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 1)
        {
            transform.GetComponent<SpectrumController>().enabled = true;
            transform.GetComponent<HighlightableObject>().enabled = true;
        }else{
            transform.GetComponent<SpectrumController>().enabled = false;
            transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }



    void OnMouseDown()
    {
        Refresh();
        if (step == 1)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_TBS_JiaShui_ShuiTong");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        // water stays visible only until the step-2 click, when Galvitec_ZJXLQ_JiaMei hides it
        // again.
        water.SetActive(true);
        water.GetComponent<Animator>().Play("Galvitec_ZJXLQ_JiaShui_TongNei");
        yield return new WaitForSeconds(2f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "加入煤样";
        music.Play();
    }
}
