/*
 * At step 4 this object is highlighted. A click hides the hint and JianTou, swaps the clip, blocks
 * the manager's colliders and plays the button clip here. Half a second later Wait plays the
 * stirring clip on jiaoBan. After another 1.5 seconds it reopens the colliders, moves the step to
 * 5 and shows the next hint with bg playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_ZJXLQ_JiaoBan : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject JianTou;
    public GameObject jiaoBan;
    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 4)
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
        if (step == 4)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            // JianTou was switched on at the end of step 3, and this is the only place shown that
            // turns it off.
            JianTou.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_TBS_AnNiu_Jiaoban");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        // The delays total 0.5 + 1.5 = 2 seconds from click to step 5, with the colliders off
        // throughout.
        yield return new WaitForSeconds(0.5f);
        jiaoBan.GetComponent<Animator>().Play("Galvitec_ZJXLQ_JiaoBan");
        yield return new WaitForSeconds(1.5f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "启动给料泵";
        music.Play();
    }
}
