/*
 * Holds the shared step counter that each TT script polls with GetState and moves on with
 * StepNext. It also holds a score made of a 20 point time part and an 80 point operation part. It
 * enables or disables, all at once, the Button components in btn and the BoxColliders in obj,
 * which the step scripts call to block clicks during their animations. ReturnToNull puts the step,
 * the flags and the scores back to their start values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Galvitec_TT_MainManage : MonoBehaviour
{
    //第几步操作
    private int stepState;

    //总分
    private float totalScore;
    //操作分
    private int operationState = 1;
    //时间分
    private float timeScore = 20f;
    //操作失误扣分
    private float operationScore = 80f;
    //扣分标识
    private bool[] decreaselist;

    public GameObject[] btn;
    public GameObject[] obj;

    void Start()
    {
        // decreaselist has 15 entries, so stepSta passed to DecreaseOperationScore must be 0 to
        // 14. The array is null until Start has run.
        decreaselist = new bool[15];
    }

    /// <summary>
    /// 根据传进来的扣分步骤和扣分值进行扣分
    /// </summary>
    /// <param name="stepSta">扣分步骤</param>
    /// <param name="deScore">扣分值</param>
    public void DecreaseOperationScore(int stepSta, float deScore) 
    {
        //对应的操作只减一次分
        if (!decreaselist[stepSta])
        {
            //判断扣分后是否 <0
            if (operationScore - deScore > 0)
            {
                // Each stepSta costs points at most once, and the score never drops below 0. From
                // 80, a deduction of 30 leaves 50, a later deduction of 60 leaves 0, and repeating
                // either stepSta changes nothing.
                operationScore -= deScore;
            }
            else
            {
                operationScore = 0;
            }
            decreaselist[stepSta] = true; //对应操作扣分标识
        }
    }

    /// <summary>
    /// 扣除所有时间分，联动时间
    /// </summary>
    public void DecreaseTimeScore()
    {
        timeScore = 0f;
    }

    /// <summary>
    /// 总分=时间分+操作分
    /// </summary>
    /// <returns></returns>
    public float GetTotalScore()
    {
        // Also caches the sum in totalScore; with no deductions it is 20 + 80 = 100.
        totalScore = timeScore + operationScore;
        return totalScore;
    }

    /// <summary>
    /// 得到时间分
    /// </summary>
    /// <returns></returns>
    public float GetTimeScore()  
    {
        return timeScore;
    }

    /// <summary>
    /// 得到操作分
    /// </summary>
    /// <returns></returns>
    public float GetOperationScore() 
    {
        return operationScore;
    }

    /// <summary>
    /// operationState starts at 1 and is only stored and returned here.
    /// </summary>
    public int GetOperationState() 
    {
        return operationState;
    }

    /// <summary>
    /// 步骤进入下一步（代表已完成当前步骤）
    /// </summary>
    public void StepNext()
    {
        // No upper bound. Each step script acts only when the count equals its own value, such as
        // 2, 4, 6 or 7.
        stepState++;
    }

    /// <summary>
    /// 设置操作值并返回
    /// </summary>
    /// <param name="oper"></param>
    /// <returns></returns>
    public int SetOperationState(int oper)  
    {
        operationState = oper;
        return operationState;
    }

    /// <summary>
    /// 得到此时步骤
    /// </summary>
    /// <returns></returns>
    public int GetState()
    {
        return stepState;
    }
    
    /// <summary>
    /// 操作返回主界面 所有操作值重置
    /// </summary>
    public void ReturnToNull()  
    {
        
        // operationState keeps its value.
        decreaselist = new bool[15];
        stepState = 0;
        totalScore = 0;
        timeScore = 20f;
        operationScore = 80f;
    }

    //关闭按钮
    public void CloseButton()
    {
        // Needs at least 11 entries in btn. Only the Button component is disabled, so the buttons
        // stay visible but ignore clicks.
        btn[0].GetComponent<Button>().enabled = false;
        btn[1].GetComponent<Button>().enabled = false;
        btn[2].GetComponent<Button>().enabled = false;
        btn[3].GetComponent<Button>().enabled = false;
        btn[4].GetComponent<Button>().enabled = false;
        btn[5].GetComponent<Button>().enabled = false;
        btn[6].GetComponent<Button>().enabled = false;
        btn[7].GetComponent<Button>().enabled = false;
        btn[8].GetComponent<Button>().enabled = false;
        btn[9].GetComponent<Button>().enabled = false;
        btn[10].GetComponent<Button>().enabled = false;
    }

    //打开按钮
    public void OpenButton()
    {
        btn[0].GetComponent<Button>().enabled = true;
        btn[1].GetComponent<Button>().enabled = true;
        btn[2].GetComponent<Button>().enabled = true;
        btn[3].GetComponent<Button>().enabled = true;
        btn[4].GetComponent<Button>().enabled = true;
        btn[5].GetComponent<Button>().enabled = true;
        btn[6].GetComponent<Button>().enabled = true;
        btn[7].GetComponent<Button>().enabled = true;
        btn[8].GetComponent<Button>().enabled = true;
        btn[9].GetComponent<Button>().enabled = true;
        btn[10].GetComponent<Button>().enabled = true;
    }


    //关闭物体上的box Colider
    public void CloseObjBoxCollider()
    {
        // Needs at least 7 entries in obj, each with a BoxCollider. A disabled collider no longer
        // receives OnMouseDown.
        obj[0].GetComponent<BoxCollider>().enabled = false;
        obj[1].GetComponent<BoxCollider>().enabled = false;
        obj[2].GetComponent<BoxCollider>().enabled = false;
        obj[3].GetComponent<BoxCollider>().enabled = false;
        obj[4].GetComponent<BoxCollider>().enabled = false;
        obj[5].GetComponent<BoxCollider>().enabled = false;
        obj[6].GetComponent<BoxCollider>().enabled = false;
    }

    //打开物体上的box Colider
    public void OpenObjBoxCollider()
    {
        obj[0].GetComponent<BoxCollider>().enabled = true;
        obj[1].GetComponent<BoxCollider>().enabled = true;
        obj[2].GetComponent<BoxCollider>().enabled = true;
        obj[3].GetComponent<BoxCollider>().enabled = true;
        obj[4].GetComponent<BoxCollider>().enabled = true;
        obj[5].GetComponent<BoxCollider>().enabled = true;
        obj[6].GetComponent<BoxCollider>().enabled = true;
    }
}
