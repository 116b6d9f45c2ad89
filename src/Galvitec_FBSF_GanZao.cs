/*
 * At step 27 this object is highlighted, and a click plays its Galvitec_FBSF_GanZao clip. One
 * second later, Wait advances the FBSF manager, reopens the colliders and shows the next prompt
 * with the queued bg clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Galvitec_FBSF_GanZao : MonoBehaviour
{
    public GameObject fbsf;
    private int step;
    public GameObject tiShiImage;
    public Text wenXin;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = fbsf.GetComponent<Galvitec_FBSF_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        // The highlight is rewritten every frame from the manager's step, so it turns itself off
        // once Wait calls StepNext.
        Refresh();
        if (step == 27)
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
        if (step == 27)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // The clip is swapped while the source is stopped and only played once Wait has
            // changed the prompt text, 1 second later.
            music.clip = bg;
            fbsf.GetComponent<Galvitec_FBSF_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_FBSF_GanZao");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().StepNext();
        fbsf.GetComponent<Galvitec_FBSF_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "进行烧灰";
        music.Play();
    }
}
