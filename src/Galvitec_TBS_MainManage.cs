/*
 * Central state for the agglomeration scene. It holds the step counter that every step object
 * polls, a time score of 20 and an operation score of 80 that make up a total out of 100, and the
 * selected coal type. It also holds the array of step colliders that the step objects close on
 * click and reopen when their animation ends. ReturnToNull puts the counters and scores back to
 * their start values.
 */
using UnityEngine;

public class Galvitec_TBS_MainManage : MonoBehaviour {
    /// <summary>
    /// Starts at 0 and only grows, one per StepNext. Each step object acts only when this equals
    /// its own number.
    /// </summary>
    public int stepState;               //步骤状态
    private int operationState=1;       //选择的煤种,1不粘结性烟煤，2弱粘结性烟煤
    private float timeScore = 20;       //时间分数
    private float operationScore = 80;  //操作分数
    private float totalScore;           //总分数
    public GameObject[] obj;               //一级步骤部件盒子
    /// <summary>
    /// One flag per step index, 15 in all, so each step can cost points at most once.
    /// </summary>
    private bool[] decreaselist;//减少分数列表

    void Start()
    {
        // Allocated in Start, so DecreaseOperationScore needs Start to have run, and stepSta must
        // be from 0 to 14.
        decreaselist = new bool[15];
    }
    public void DecreaseOperationScore(int stepSta, float deScore)
    {
        if (decreaselist[stepSta] == false)
        {
            // The score never goes below zero. With 80 and a deduction of 30, it becomes 50; a
            // later deduction of 60 fails the test (50 − 60 = −10) and the score is set to 0. An
            // exact 50 also gives 0.
            if (operationScore - deScore > 0)
            {
                operationScore -= deScore;
            }
            else
            {
                operationScore = 0;
            }
            // The flag is set even when the score was clamped, so repeating a step index never
            // deducts again.
            decreaselist[stepSta] = true;
        }
    }

    /// <summary>
    /// Any late finish loses the whole 20 time points; there is no partial deduction.
    /// </summary>
    public void DecreaseTimeScore()
    {
        timeScore = 0;
    }
    public float GetTotalScore()
    {
        // Recomputed on each call, so it always reflects the current two parts. The maximum is 20
        // + 80 = 100.
        totalScore = timeScore + operationScore;
        
        return totalScore;
    }
    public float GetTimeScore()
    {
        return timeScore;
    }
    public float GetOperationScore()
    {
        return operationScore;
    }
    public int GetOperationState()
    {
        return operationState;
    }

    public void StepNext()
    {
        //步骤状态加1
        stepState++;
    }
    public int SetOperationState(int oper)
    {
        //设置选择的煤种
        operationState = oper;
        return operationState;
    }
    public int GetState()
    {
        //获取步骤状态
        return stepState;
    }

    /// <summary>
    /// Clears the deduction flags, step and scores; operationState is left as it was.
    /// </summary>
    public void ReturnToNull()
    {
        //重玩，各状态恢复到开始
        decreaselist = new bool[15];
        stepState = 0;
        totalScore = 0;
        timeScore = 20;
        operationScore = 80;
    }
    /// <summary>
    /// Indexes 0 to 6 directly, so obj needs at least seven entries, each with a BoxCollider.
    /// </summary>
    public void CloseObjBoxCollider()
    {
        //关闭一级步骤部件盒子碰撞器
        obj[0].GetComponent<BoxCollider>().enabled = false;
        obj[1].GetComponent<BoxCollider>().enabled = false;
        obj[2].GetComponent<BoxCollider>().enabled = false;
        obj[3].GetComponent<BoxCollider>().enabled = false;
        obj[4].GetComponent<BoxCollider>().enabled = false;
        obj[5].GetComponent<BoxCollider>().enabled = false;
        obj[6].GetComponent<BoxCollider>().enabled = false;
    }
    public void OpenObjBoxCollider()
    {
        //开启一级步骤部件盒子碰撞器
        obj[0].GetComponent<BoxCollider>().enabled = true;
        obj[1].GetComponent<BoxCollider>().enabled = true;
        obj[2].GetComponent<BoxCollider>().enabled = true;
        obj[3].GetComponent<BoxCollider>().enabled = true;
        obj[4].GetComponent<BoxCollider>().enabled = true;
        obj[5].GetComponent<BoxCollider>().enabled = true;
        obj[6].GetComponent<BoxCollider>().enabled = true;
    }
}
