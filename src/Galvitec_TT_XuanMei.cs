/*
 * Each frame it reads the step from Galvitec_TT_MainManage on tt and lights kongPen only at step
 * 5. A click at that step hides kongPen and the hint and blocks the manager's colliders. Two
 * seconds later Wait shows mei and the three name labels. Two seconds after that it reopens the
 * colliders, advances the step and plays the new clip with the next hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// Click handler for the step-5 action of the object held in tt; the step counter lives in
/// Galvitec_TT_MainManage and only moves through StepNext.
/// </summary>
public class Galvitec_TT_XuanMei : MonoBehaviour {
    public GameObject tt;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject kongPen;
    public GameObject mei;
    public GameObject ganShiPenName;
    public GameObject zhongMeiPenName;
    public GameObject jingMeiPenName;

    public AudioClip bg;
    public AudioSource music;

    void Refresh() {
        // The step is read again on every call, so each check compares against the manager's
        // current value.
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }

    void Update() {
        Refresh();
        if (step == 5) {
            kongPen.transform.GetComponent<SpectrumController>().enabled = true;
            kongPen.transform.GetComponent<HighlightableObject>().enabled = true;

        } else {
            kongPen.transform.GetComponent<SpectrumController>().enabled = false;
            kongPen.transform.GetComponent<HighlightableObject>().enabled = false;
        }
    }

    void OnMouseDown() {
        Refresh();
        if (step == 5) {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;

            kongPen.SetActive(false);
            // This keeps clicks on the manager's listed objects ignored for the 4 seconds Wait
            // runs, until OpenObjBoxCollider restores them.
            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait() {
        yield return new WaitForSeconds(2f);
        mei.SetActive(true);
        ganShiPenName.SetActive(true);
        zhongMeiPenName.SetActive(true);
        jingMeiPenName.SetActive(true);

        yield return new WaitForSeconds(2f);
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        // Once the step passes 5, the next Update switches kongPen's highlight off and further
        // clicks here do nothing.
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "请进行烘干操作";
        music.Play();
    }
}
