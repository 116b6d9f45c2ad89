/*
 * Each frame it polls the step on zjxlq and highlights this object only at step 5. A click then
 * hides the hint, stops the music and loads bg, blocks the manager's colliders and plays
 * Galvitec_TBS_ShuiZha on this object. After one second Wait reopens the colliders, calls StepNext
 * and shows the next hint with bg playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Step 5 action: starts the feed pump. One second later the step moves to 6, which hands control
/// to the valve in Galvitec_ZJXLQ_FaMen.
/// </summary>
public class Galvitec_ZJXLQ_JiLiaoBeng : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public AudioClip bg;
    public AudioSource music;
    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 5)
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
        if (step == 5)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // bg is loaded while the source is stopped and only played in Wait, so it starts
            // together with the new hint text one second later.
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_TBS_ShuiZha");
            StartCoroutine(Wait());
        }
    }



    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "打开重介旋流器阀门，并选择压力值";
        music.Play();
    }

}
