/*
 * Feed-pump button of the agglomeration scene, active at step 4 of Galvitec_TBS_MainManage. A
 * click hides the hint and the arrow, closes the manager's colliders, plays the pump button clip
 * and shows shuiLiuPanel. The script neither advances the step nor reopens the colliders. Both
 * stay as they are after the click.
 */
using DG.Tweening;
using UnityEngine;

public class Galvitec_TBS_JiLiaoBeng : MonoBehaviour {
    public GameObject tbs;                     //团聚石主管理器，脚本Leest_TBS_MainManage
    private int step;                        //控制状态

    public GameObject tiShiImage;               //提示板
    public UnityEngine.UI.Text wenXin;          //提示板文字
    public GameObject jianTou;
    public GameObject shuiLiuPanel;
    public AudioSource music;

    // Update is called once per frame
    void Update () {
        Refresh();
        // Only step 4 lights this object.
        if (step == 4)
        {
            transform.GetComponent<SpectrumController>().enabled = true;        //开启高亮效果
            transform.GetComponent<HighlightableObject>().enabled = true;       //开启描边效果
        }
        else
        {
            transform.GetComponent<SpectrumController>().enabled = false;        //关闭高亮效果
            transform.GetComponent<HighlightableObject>().enabled = false;       //关闭描边效果
        }
    }

    void OnMouseDown()
    {
        Refresh();
        Debug.Log("fucccccccck1");
        if (step == 4)
        {
            tiShiImage.SetActive(false);        //关闭提示板
            music.Stop();
            tbs.GetComponent<Galvitec_TBS_MainManage>().CloseObjBoxCollider();               //关闭一级步骤点击
            jianTou.SetActive(false);
            transform.GetComponent<Animator>().Play("Galvitec_TBS_AnNiu_JiLiaobeng");
            // The flow-speed panel is shown in place of a timed coroutine.
            shuiLiuPanel.SetActive(true);
            Debug.Log("fucccccccck2");
        }
    }

    void Refresh()
    {
        //每帧进行部件状态的刷新
        step = tbs.GetComponent<Galvitec_TBS_MainManage>().GetState();
        // Refresh runs every frame from Update, so this line logs once per frame.
        Debug.Log("fucccccccckRefresh");
    }
}
