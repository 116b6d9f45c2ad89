/*
 * Loads the sample for the second pass at step 8, one seven-step cycle after step 1. While the
 * counter from Galvitec_NHSY_MainManage equals 8, its object is highlighted. A click hides twelve
 * objects, closes the scene colliders and plays the second loading clip on meiYang1. Five seconds
 * later the step becomes 9, the value at which Galvitec_NHSY_JiaShui reacts, and the colliders
 * reopen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_NHSY_JiaMei2 : MonoBehaviour {
    public GameObject nhsy;
    int step;
    public GameObject tiShiImage;
    public Text wenXin;
    public GameObject meiYang1;
    public GameObject mei1;
    public GameObject mei2;
    public GameObject mei3;
    public GameObject mei4;

    public GameObject meilidu1;
    public GameObject meilidu2;
    public GameObject meilidu3;
    public GameObject meilidu4;

    public GameObject meikg1;
    public GameObject meikg2;
    public GameObject meikg3;
    public GameObject meikg4;

    public AudioClip bg;
    public AudioSource music;

    void Refresh()
    {
        step = nhsy.GetComponent<Galvitec_NHSY_MainManage>().GetState();
    }

    void Update ()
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

    void OnMouseDown()
    {
        Refresh();
        if (step == 8)
        {
            // All twelve mei, meilidu and meikg objects are hidden whatever their current state,
            // before the clip starts.
            mei1.SetActive(false);
            mei2.SetActive(false);
            mei3.SetActive(false);
            mei4.SetActive(false);

            meilidu1.SetActive(false);
            meilidu2.SetActive(false);
            meilidu3.SetActive(false);
            meilidu4.SetActive(false);

            meikg1.SetActive(false);
            meikg2.SetActive(false);
            meikg3.SetActive(false);
            meikg4.SetActive(false);
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;
            nhsy.GetComponent<Galvitec_NHSY_MainManage>().CloseObjBoxCollider();
            // This is the same meiYang1 Animator that step 1 uses; playing another state by name
            // replaces whatever it was showing.
            meiYang1.GetComponent<Animator>().Play("Galvitec_NHSY_JiaMei_2");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        // For the whole wait the step still reads 8, so this object stays highlighted until the
        // step advances.
        yield return new WaitForSeconds(5f);
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().StepNext();
        nhsy.GetComponent<Galvitec_NHSY_MainManage>().OpenObjBoxCollider();
        tiShiImage.SetActive(true);
        wenXin.text = "向泥化机转筒中加水";
        music.Play();
    }
}
