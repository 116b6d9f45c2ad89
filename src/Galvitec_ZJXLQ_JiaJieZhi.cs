/*
 * At step 3 this object is highlighted. A click hides the hint, swaps the clip, blocks the
 * manager's colliders and plays Galvitec_ZJXLQ_JiaJieZhi here. After five seconds Wait reopens the
 * colliders and moves the step to 4. It then shows JianTou with its looping pointer clip and
 * restores the hint with bg playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Galvitec_ZJXLQ_JiaJieZhi : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject JianTou;
    public AudioClip bg;
    public AudioSource music;
    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 3)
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
        if (step == 3)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_ZJXLQ_JiaJieZhi");
            StartCoroutine(Wait());
        }
    }


    IEnumerator Wait()
    {
        // The colliders stay off for all 5 seconds, so the step-4 object cannot be clicked before
        // the step has actually moved and JianTou is shown.
        yield return new WaitForSeconds(5f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        // The arrow stays visible until Galvitec_ZJXLQ_JiaoBan hides it on the step-4 click.
        JianTou.SetActive(true);
        JianTou.GetComponent<Animator>().Play("Galvitec_ZJXLQ_JianTou_JiaoBan");
        tiShiImage.SetActive(true);
        wenXin.text = "开启搅拌机，对矿浆进行搅拌";
        music.Play();
    }
}
