/*
 * Adds water at the start of each pass. At steps 2, 9, 16 and 23 its object is highlighted, and a
 * click plays the filling clip on its own Animator. After five seconds it advances the step and
 * shows the prompt that asks for the run button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_JiaShui : MonoBehaviour {

    public GameObject nhsy;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update ()
    {
        Refresh();
        if (step == 2 || step == 9 || step == 16 || step == 23)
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
        // Every pass uses the same clip and delay and only the step value differs, so this one
        // script serves all four passes. Each pass's loading step hands over to it by landing on
        // one of these values.
        if (step == 2 || step == 9 || step == 16 || step == 23)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            GetComponent<Animator>().Play("Galvitec_NHSY_JiaShui");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(5f);
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "点击RUN按钮，启动转筒";
        music.Play();
    }
}
