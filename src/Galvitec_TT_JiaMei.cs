/*
 * At step 4 this object is highlighted. A click closes colliders and plays the pen's animation.
 * After 3 s Wait hides the pen and shows moive_Plane, and 22 s later it advances the step, reopens
 * colliders, shows kongPen and plays the bg clip.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_JiaMei : MonoBehaviour
{
    //总流程
    public GameObject tt;
    //控制操作是否开始判断
    private int step;

    //提示界面
    public GameObject tiShiImage;
    //问心模版
    public Text wenXin;

    public GameObject pen;
    //电影平面
    public GameObject moive_Plane;
    public GameObject kongPen;

    public AudioClip bg;
    public AudioSource music;

    private void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }
    void Update()
    {
        Refresh();
        // The highlight is on only while the shared step is 4; Update polls the step every frame.
        if(step == 4)
        {
            this.GetComponent<SpectrumController>().enabled = true;
            this.GetComponent<HighlightableObject>().enabled = true;
        }
        else
        {
            this.GetComponent<SpectrumController>().enabled = false;
            this.GetComponent<HighlightableObject>().enabled = false;

        }
    }


    void OnMouseDown()
    {
        Refresh();
        if(step == 4)
        {
            tiShiImage.SetActive(false);
            music.Stop();
            music.clip = bg;

            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            pen.GetComponent<Animation>().Play("DaoRuMeiYang");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        pen.SetActive(false);
        moive_Plane.SetActive(true);

        // The full sequence takes 25 seconds from the click, and colliders stay closed for all of
        // it.
        yield return new WaitForSeconds(22f);
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext();
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider(); 

        tiShiImage.SetActive(true);
        wenXin.text = "请进行选煤操作";
        kongPen.SetActive(true);
        music.Play();
    }
}
