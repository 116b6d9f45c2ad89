/*
 * Drives one click-triggered stage of the step sequence kept by the Galvitec_TT_MainManage
 * component on tt. The object is highlighted only while that step equals 8. A click at that step
 * hides the prompt and panels, closes colliders through the manager and plays an animation, and
 * the Wait coroutine advances the step 29 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_ShaoHui : MonoBehaviour {

    public GameObject tt;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject xuanMei;
    public GameObject f_canvas;

    public AudioClip bg;

    public AudioSource music;

    void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }
    // Update is called once per frame
    void Update()
    {
        Refresh();
        if (step == 8)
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
        if (step == 8)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            // The new clip is heard only once Wait calls Play after the delay.
            music.clip = bg;
            xuanMei.SetActive(false);
            f_canvas.SetActive(false);
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            GetComponent<Animator>().Play("Take 001");
            StartCoroutine(Wait());
        }
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(29f);
        tiShiImage.SetActive(true);
        wenXin.text = "实验结束，请读取数据，查看实验结果";
        // Advancing the step switches this object's highlight off on the next Update.
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        music.Play();
    }


}
