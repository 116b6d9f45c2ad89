/*
 * Handles the click that follows each drum run. At steps 4, 11, 18 and 25 it highlights its own
 * object, and a click plays the same clip on that pass's machine, waits one second, then advances
 * the shared step counter held by Galvitec_NHSY_MainManage. Update and OnMouseDown both re-read
 * that counter first, so the object follows the procedure without any events. Scene colliders are
 * closed on the click and reopened once the step has moved on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_DaoChuMeiYang : MonoBehaviour
{
    public GameObject nhsy;
    /// <summary>
    /// Local copy of the manager's step counter; it is refreshed before every use and never written
    /// back.
    /// </summary>
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public Text tiaoSuQiText;
    public GameObject niHuaJi;
    public GameObject niHuaJi1;

    public GameObject niHuaJi2;
    public GameObject niHuaJi3;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        // The trigger values are seven apart, one for each pass through the repeated sequence; at
        // any other value both highlight components are switched off every frame.
        if (step == 4 || step == 11 || step == 18 || step == 25)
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
        // The four blocks differ only in which machine's Animator plays: 4 selects niHuaJi, 11
        // niHuaJi1, 18 niHuaJi2 and 25 niHuaJi3. Because step holds a single value, at most one
        // block runs per click.
        if (step == 4)
        {
            // Hides the speed readout that Galvitec_NHSY_RunButton turns on at the start of its
            // run.
            tiaoSuQiText.gameObject.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            // Swapping the clip after Stop means the Play at the end of Wait starts bg.
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi.GetComponent<Animator>().Play("Take 0010");
            StartCoroutine(Wait());
        }

        if (step == 11)
        {
            tiaoSuQiText.gameObject.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi1.GetComponent<Animator>().Play("Take 0010");
            StartCoroutine(Wait());
        }
        if (step == 18)
        {
            tiaoSuQiText.gameObject.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi2.GetComponent<Animator>().Play("Take 0010");
            StartCoroutine(Wait());
        }
        if (step == 25)
        {
            tiaoSuQiText.gameObject.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            niHuaJi3.GetComponent<Animator>().Play("Take 0010");
            StartCoroutine(Wait());
        }
    }

    /// <summary>
    /// Until this resumes, step still equals the trigger value and the highlight stays on. A
    /// repeated click on an object whose collider is still open would start a second Wait and
    /// advance the step twice.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "进行筛分操作";
        music.Play();
    }
}
