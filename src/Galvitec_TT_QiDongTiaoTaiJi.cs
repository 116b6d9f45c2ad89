/*
 * At step 2 this object is highlighted. A click hides jianTou and the prompt, closes colliders and
 * plays its animator clip. Wait runs the tiaoTaiJi animation after 0.5 s, and 1 s later shows the
 * prompt and jianTou2, reopens colliders, advances the step and plays the bg clip.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_QiDongTiaoTaiJi : MonoBehaviour
{
    //总流程
    public GameObject tt;
    //控制操作是否开始判断
    private int step;

    //提示界面
    public GameObject tiShiImage;
    //问心模版
    public Text wenXin;
    public GameObject tiaoTaiJi;

    public GameObject jianTou;
    public GameObject jianTou2;

    public AudioClip bg;
    public AudioSource music;

    private void Refresh()
    {
        step = tt.GetComponent<Galvitec_TT_MainManage>().GetState();
    }

    void Update()
    {
        Refresh();
        // Polled every frame, so the highlight is on only during step 2.
        if (step == 2)
        {
            //炫光播放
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
        if (step == 2)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg;
            

            tt.GetComponent<Galvitec_TT_MainManage>().CloseObjBoxCollider();
            this.GetComponent<Animator>().Play("Galvitec_TT_ZongKaiGuan");
            StartCoroutine(Wait());
        }

    }

    
    

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        tiaoTaiJi.GetComponent<Animation>().Play("Take 001");

        yield return new WaitForSeconds(1f);
        tiShiImage.SetActive(true);
        wenXin.text = "点击通水按钮，进行通水操作";

        jianTou2.SetActive(true);
        jianTou2.GetComponent<Animator>().Play("Galvitec_TT_TongShuiJianTou");

        // About 1.5 seconds pass between the click and the step moving on, and colliders stay
        // closed for that time.
        tt.GetComponent<Galvitec_TT_MainManage>().OpenObjBoxCollider();
        tt.GetComponent<Galvitec_TT_MainManage>().StepNext(); 

        music.Play();
    }
}
