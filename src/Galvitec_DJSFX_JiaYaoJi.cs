/*
 * Runs the reagent-dosing stage of a flotation walkthrough. A click on this object acts only when
 * the step read from Galvitec_DJSFX_MainManage is 4, 6, 10, 13 or 17: it hides the arrow and hint,
 * stops and swaps the audio clip, plays one tube animation and starts the matching coroutine. Each
 * coroutine shows a note panel and moves through reagents, one per timed wait, writing the dose to
 * shuoMingText and a randomly chosen stirring time to timeText. At the end it hides the panel,
 * calls OpenObjBoxCollider and then StepNext on the manager, shows the next instruction and plays
 * the queued clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class Galvitec_DJSFX_JiaYaoJi : MonoBehaviour {
    /// <summary>
    /// Holds the Galvitec_DJSFX_MainManage that owns the step and the collider switches; every
    /// manager call fetches the component from this object with GetComponent.
    /// </summary>
    public GameObject djs;
    /// <summary>
    /// Cached copy of the manager's state, current only right after Refresh, which OnMouseDown
    /// calls before comparing.
    /// </summary>
    int step;
    /// <summary>
    /// Hint panel and its text: hidden on each handled click, then shown again with the next
    /// instruction when the coroutine ends.
    /// </summary>
    public GameObject tiShiImage;
    public Text wenXin;

    public GameObject[] zhenGuan;



    public GameObject shiHuiZhenGuan;
    public GameObject liuHuanNaZhenGuan;
    public GameObject liuSuanXinZhenGuan;
    public GameObject liuSuanNaZhenGuan;
    public GameObject dingHuangYaoZhenGuan;
    public GameObject songChunYouZhenGuan;
    public GameObject liuSuanTongZhenGuan;
    public GameObject huoXingTanZhenGuan;
    public GameObject yiLiuDanZhenGuan;
    public GameObject shuiBoLiZhenGuan;
    public GameObject zhongGeSuanJiaZhenGuan;
    public GameObject suoJiaJiXianWeiSuZhenGuan;

    /// <summary>
    /// Note panel, active for the length of each coroutine; shuoMingText gets the reagent and dose,
    /// timeText the stirring time.
    /// </summary>
    public GameObject shuoMingImage;
    public Text shuoMingText;
    public Text timeText;

    /// <summary>
    /// Set to 0 or 1 by RandomZ; 0 selects the 1-minute stirring text and 1 the 30-second one. It
    /// keeps its value until the next RandomZ call, so a note shown without a fresh draw repeats
    /// the previous time.
    /// </summary>
    int z;

    /// <summary>
    /// Arrow that each handled click hides; nothing in this class turns it back on.
    /// </summary>
    public GameObject jianTou;
    /// <summary>
    /// One clip per handled step: bg for 4, bg1 for 6, bg2 for 10, bg3 for 13 and bg4 for 17. Each
    /// is only assigned in OnMouseDown and starts when the matching coroutine reaches music.Play().
    /// </summary>
    public AudioClip bg;
    public AudioClip bg1;
    public AudioClip bg2;
    public AudioClip bg3;
    public AudioClip bg4;
    public AudioSource music;

    void Refresh()
    {
        // The manager component is looked up on djs at each call rather than stored.
        step = djs.GetComponent<Galvitec_DJSFX_MainManage>().GetState();
    }

    void RandomZ()
    {
        // The int overload excludes its upper bound, so z is 0 or 1 with equal chance; each note's
        // pair of if blocks therefore covers every outcome.
        z = Random.Range(0, 2);
    }

    private void Update()
    {
        
    }

    private void OnMouseDown()
    {
        // The state is read once and the handled values differ, so at most one of the unchained
        // ifs below runs per click; any other step makes the click do nothing.
        Refresh();
        if (step == 4)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            // Stop silences the source straight away; the new clip is only assigned here, so this
            // source stays silent until WaitStep_4 calls Play.
            music.Stop();
            music.clip = bg;

            shiHuiZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_ShuiHui_QianTongCuXuan");
            // The step stays 4 until StepNext at the end of WaitStep_4, so these checks would
            // match again on another click; CloseObjBoxCollider is called before the coroutine
            // starts, and its open counterpart only when the coroutine ends.
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();

            // Six notes at 2.5 s each make this sequence 15 s long before the step advances.
            StartCoroutine(WaitStep_4());
        }

        if(step == 6)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg1;
            liuSuanTongZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuSuanTong_1");
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();

            StartCoroutine(WaitStep_6());
        }

        if(step == 10)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg2;
            // This sodium silicate animation is the only animation for step 10; WaitStep_10 shows
            // just the matching note.
            shuiBoLiZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_ShuiBoLi_QianTongCuXuan");
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();

            StartCoroutine(WaitStep_10());
        }

        if(step == 13)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg3;
            // Step 13 plays the zinc sulfate tube's Cao2 clip here, so WaitStep_13 opens with that
            // reagent's note and no animation of its own.
            liuSuanXinZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuSuanXin_Cao2");
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();

            StartCoroutine(WaitStep_13());
        }

        if(step == 17)
        {
            jianTou.SetActive(false);
            tiShiImage.SetActive(false);

            music.Stop();
            music.clip = bg4;
            // The activated carbon animation starts here, so the first note of WaitStep_17 has no
            // animation of its own.
            huoXingTanZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_HuoXingTan_Cao2");
            djs.GetComponent<Galvitec_DJSFX_MainManage>().CloseObjBoxCollider();

            StartCoroutine(WaitStep_17());
        }
    }

    IEnumerator WaitStep_4()
    {

        // The lime note plays no animation because shiHuiZhenGuan was already played in
        // OnMouseDown.
        shuoMingImage.SetActive(true);

        // A fresh draw comes before each note, so stirring times are independent; for example, z =
        // 1 here shows 30 seconds for lime even if the next draw gives 1 minute.
        RandomZ();
        shuoMingText.text = "铅铜粗选加入石灰 5000g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        // Each wait keeps the note on screen for 2.5 s; the next note overwrites both texts rather
        // than clearing them.
        yield return new WaitForSeconds(2.5f);

        RandomZ();
        liuHuanNaZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuHuaNa_QianTongCuXuan");
        shuoMingText.text = "铅铜粗选加入硫化钠 2000g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(2.5f);
        
        RandomZ();
        liuSuanXinZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuSuanXin_QianTongCuXuan");
        shuoMingText.text = "铅铜粗选加入硫酸锌 3000g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(2.5f);
        
        RandomZ();
        liuSuanNaZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuSuanNa_QianTongCuXuan");
        shuoMingText.text = "铅铜粗选加入硫酸钠 1500g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(2.5f);

        // The butyl xanthate dose depends on Galvitec_DJSFX_UICtrl.yaoJiOption: 1 gives 60, 2 gives 40 and 3
        // gives 20 g/t. For any other value no xanthate line or animation is shown, but the 2.5 s
        // wait below still runs.
        if(Galvitec_DJSFX_UICtrl.yaoJiOption == 1)
        {
            RandomZ();
            dingHuangYaoZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_DingHuangYao_QianTongCuXuan");
            shuoMingText.text = "铅铜粗选加入丁黄药 60g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        if (Galvitec_DJSFX_UICtrl.yaoJiOption == 2)
        {
            RandomZ();
            dingHuangYaoZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_DingHuangYao_QianTongCuXuan");
            shuoMingText.text = "铅铜粗选加入丁黄药 40g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        if (Galvitec_DJSFX_UICtrl.yaoJiOption == 3)
        {
            RandomZ();
            dingHuangYaoZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_DingHuangYao_QianTongCuXuan");
            shuoMingText.text = "铅铜粗选加入丁黄药 20g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        // When no xanthate note is shown, this wait still runs, so the sodium sulfate note stays
        // up for 5 s instead of 2.5 s.
        yield return new WaitForSeconds(2.5f);
        
        RandomZ();
        songChunYouZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_SongChunYou_QianTongCuXuan");
        shuoMingText.text = "铅铜粗选加入松醇油 20g/t";
        if(z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if(z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(2.5f);

        shuoMingImage.SetActive(false);

        // Colliders are reopened before StepNext, and the hint text is set only after the step has
        // advanced.
        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "开启浮选机，进行铅铜粗选";

        // Starts bg, the clip assigned in OnMouseDown, from the beginning after the 15 s silence.
        music.Play();
    }

    /// <summary>
    /// Zinc roughing reagents. The copper sulfate dose is 500 g/t only when yaoJiOption is 5 and 1000 g/t
    /// otherwise. The first note has no tube animation of its own, since liuSuanTongZhenGuan was
    /// already played in OnMouseDown.
    /// </summary>
    IEnumerator WaitStep_6()
    {
        RandomZ();
        shuoMingImage.SetActive(true);

        // The yaoJiOption == 1 branch and the else branch write identical text, so only option 5
        // changes what is shown.
        if (Galvitec_DJSFX_UICtrl.yaoJiOption == 1)
        {
            shuoMingText.text = "锌粗选加入硫酸铜 1000g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        else if(Galvitec_DJSFX_UICtrl.yaoJiOption == 5)
        {
            shuoMingText.text = "锌粗选加入硫酸铜 500g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        else
        {
            shuoMingText.text = "锌粗选加入硫酸铜 1000g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        yield return new WaitForSeconds(2.5f);

        RandomZ();
        // Zinc roughing reuses the lead-copper roughing clip on the same xanthate tube.
        dingHuangYaoZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_DingHuangYao_QianTongCuXuan");
        shuoMingText.text = "锌粗选加入丁黄药 80g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(2.5f);

        // No RandomZ call comes before this note, so the pine oil stirring time repeats the one
        // drawn for the xanthate note above.
        songChunYouZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_SongChunYou_QianTongCuXuan");
        shuoMingText.text = "锌粗选加入松醇油 20g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }

        // Three notes at 2.5 s make this sequence 7.5 s long.
        yield return new WaitForSeconds(2.5f);
        shuoMingImage.SetActive(false);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "开启浮选机进行锌粗选";
        music.Play();
    }

    /// <summary>
    /// Zinc cleaning has one reagent note. Its tube animation already ran in OnMouseDown, so this
    /// coroutine only shows the text for 2.5 s and then hands control back.
    /// </summary>
    IEnumerator WaitStep_10()
    {
        RandomZ();
        shuoMingImage.SetActive(true);

        shuoMingText.text = "锌精选加入水玻璃 300g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }

        yield return new WaitForSeconds(2.5f);
        shuoMingImage.SetActive(false);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "开启浮选机进行锌精选";
        music.Play();
    }

    /// <summary>
    /// Lead-copper cleaning, with 3.5 s per reagent. The zinc sulfate dose is 500 g/t only when yaoJiOption
    /// is 4 and 1100 g/t otherwise.
    /// </summary>
    IEnumerator WaitStep_13()
    {
        RandomZ();
        shuoMingImage.SetActive(true);

        // As in WaitStep_6, branch 1 and the else branch show the same text, so only option 4
        // changes it.
        if (Galvitec_DJSFX_UICtrl.yaoJiOption == 1)
        {
            shuoMingText.text = "铅铜精选加入硫酸锌 1100g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        else if(Galvitec_DJSFX_UICtrl.yaoJiOption == 4)
        {
            shuoMingText.text = "铅铜精选加入硫酸锌 500g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        else
        {
            shuoMingText.text = "铅铜精选加入硫酸锌 1100g/t";
            if (z == 0)
            {
                timeText.text = "加入药剂后需搅拌1分钟";
            }
            if (z == 1)
            {
                timeText.text = "加入药剂后需搅拌30秒";
            }
        }
        yield return new WaitForSeconds(3.5f);
        RandomZ();
        // Like the zinc sulfate clip started in OnMouseDown, this plays the Cao2 clip rather than
        // the roughing one.
        liuSuanNaZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuSuanNa_Cao2");
        shuoMingText.text = "铅铜精选加入硫酸钠 600g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);
        shuoMingImage.SetActive(false);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "开启浮选机进行铅铜精选";
        music.Play();
    }

    /// <summary>
    /// Lead-copper separation runs six notes at 3.5 s each, 21 s in all. The activated carbon note
    /// relies on the animation started in OnMouseDown, so only the later five notes start a tube
    /// animation here.
    /// </summary>
    IEnumerator WaitStep_17()
    {
        RandomZ();
        shuoMingImage.SetActive(true);

        shuoMingText.text = "铅铜分离加入活性炭 200g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);

        // No RandomZ call comes before this, so the sodium sulfide note shows the same stirring
        // time as the activated carbon note.
        liuHuanNaZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_LiuHuaNa_Cao2");
        shuoMingText.text = "铅铜分离加入硫化钠 200g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);

        RandomZ();
        zhongGeSuanJiaZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_ZhongGeSuanJia_Cao2");
        shuoMingText.text = "铅铜分离加入重铬酸钾 300g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);

        RandomZ();
        suoJiaJiXianWeiSuZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_SuoJiaJiXianWeiSu_Cao2");
        shuoMingText.text = "铅铜分离加入羧甲基纤维素 150g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);
        
        RandomZ();
        yiLiuDanZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_YiLiuDan_Cao2");
        shuoMingText.text = "铅铜分离加入乙硫氮 15g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);
        RandomZ();
        songChunYouZhenGuan.GetComponent<Animator>().Play("Galvitec_DJS_JiaYaoJi_SongChunYou_Cao2");
        shuoMingText.text = "铅铜分离加入松醇油 5g/t";
        if (z == 0)
        {
            timeText.text = "加入药剂后需搅拌1分钟";
        }
        if (z == 1)
        {
            timeText.text = "加入药剂后需搅拌30秒";
        }
        yield return new WaitForSeconds(3.5f);

        shuoMingImage.SetActive(false);

        djs.GetComponent<Galvitec_DJSFX_MainManage>().OpenObjBoxCollider();
        djs.GetComponent<Galvitec_DJSFX_MainManage>().StepNext();
        tiShiImage.SetActive(true);
        wenXin.text = "开启浮选机进行铅铜分离";
        music.Play();
    }
}
