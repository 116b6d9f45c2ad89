/*
 * Drives the stage of the shared step sequence that is active while the manager on tt reports 3,
 * and the object is highlighted only then. A click hides the arrow and prompt, stops audio, plays
 * the switch animation and closes colliders. Wait then starts three particle effects after half a
 * second, and two seconds later reopens colliders, advances the step and shows the next prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_TongShuiAnNiu : MonoBehaviour {

    public GameObject tt;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject jianTou2;

    public GameObject liZi;
    public GameObject liZi2;
    public GameObject liZi3;

    public AudioClip bg;
    public AudioSource music;


    void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        // The manager is polled every frame, so the highlight follows its step without being
        // notified.
        Refresh();
        if (step == 3)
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
        if (step == 3)
        {
            jianTou2.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            GetComponent<Animator>().Play("Galvitec_TT_TongShuiKaiGuan");
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(.5f);
        // Each effect is activated before Play, so its particle system runs even if the object
        // started inactive.
        liZi.SetActive(true);
        liZi.GetComponent<ParticleSystem>().Play();
        liZi2.SetActive(true);
        liZi2.GetComponent<ParticleSystem>().Play();
        liZi3.SetActive(true);
        liZi3.GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2f);
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "点击盆，加入煤样";
        music.Play();
    }
}
