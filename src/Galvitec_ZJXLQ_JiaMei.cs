/*
 * At step 2 this object is highlighted. A click hides the hint, swaps the clip, blocks the
 * manager's colliders and plays Galvitec_TBS_JiaMei_Pen. One second later Wait swaps water for mei
 * and plays mei's clip. Two seconds after that it reopens the colliders, moves the step to 3 and
 * shows the next hint with bg playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_ZJXLQ_JiaMei : MonoBehaviour
{
    public GameObject zjxlq;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject water;
    public GameObject mei;
    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        if (step == 2)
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
        if (step == 2)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().CloseObjBoxCollider();
            transform.GetComponent<Animator>().Play("Galvitec_TBS_JiaMei_Pen");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        // water was switched on by Galvitec_ZJXLQ_JiaShui at step 1; it is hidden here in the same
        // frame mei appears, so the two never show together.
        water.SetActive(false);
        mei.SetActive(true);    
        mei.GetComponent<Animator>().Play("Galvitec_ZJXLQ_JiaMei_TongNei");
        yield return new WaitForSeconds(2f);
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().OpenObjBoxCollider();
        zjxlq.GetComponent<Galvitec_ZJXLQ_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "加入介质--磁铁矿粉";
        music.Play();
    }
}
