/*
 * At step 8 this object is highlighted. A click hides miduImage, miduImage1, can and the hint,
 * stops the music and loads bg, blocks the manager's colliders and plays GuoLv here. Wait then
 * plays the drying clip on ganZao, reopens the colliders, moves the step to 9 and shows the next
 * hint while bg plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_ZJXLQ_GanZao : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject ganZao;
    public GameObject miduImage;
    public GameObject miduImage1;
    public GameObject can;
    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 8)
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
        if (step == 8)
        {
            miduImage.SetActive(false);
            miduImage1.SetActive(false);
            can.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("GuoLv");
            StartCoroutine(Wait());
        }
    }


    IEnumerator Wait()
    {
        // From the click to step 9 takes 6.2 + 2 = 8.2 seconds, and the manager's colliders stay
        // off for all of it.
        yield return new WaitForSeconds(6.2f);
        ganZao.GetComponent<Animator>().Play("Galvitec_ZJXLQ_GanZao");
        yield return new WaitForSeconds(2f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "进行研磨烧灰";
        music.Play();
    }
}
