/*
 * This holds the step counter and the score shared by the step scripts. Each of them polls
 * GetState, calls CloseObjBoxCollider on its click, then calls OpenObjBoxCollider and StepNext
 * when its animation ends, so one action runs at a time. The score starts at 20 for time plus 80
 * for operations. ReturnToNull restores the step, flags and scores but leaves operationState
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
// Excel操作重要命名空间
using OfficeOpenXml;
using OfficeOpenXml.Style;



public class Galvitec_ZJXLQ_MainManage : MonoBehaviour
{

    int stepState;
    int operationState=1;
    float totalScore;
    float timeScore = 20f;
    float operationScore = 80f;
    /// <summary>
    /// One flag per step index, so each index can cost points once; stepSta must be 0 to 14 to fit
    /// the 15 slots.
    /// </summary>
    bool[] decreaselist;
    public GameObject[] obj;
    
    void Start()
    {
        // All flags start false, so the first cut for each index is always applied.
        decreaselist = new bool[15];
    }

    public void DecreaseOperationScore(int stepSta,float deScore)
    {
        if(decreaselist[stepSta]==false)
        {
            // The result is clamped at zero: with 80 left a 30 cut gives 50, while with 20 left a
            // 30 cut gives 0. A cut equal to what is left also lands on 0 through the else branch.
            if (operationScore-deScore>0)
            {
                operationScore-=deScore;
            }
            else{
                operationScore=0;
            }
            decreaselist[stepSta]=true;
        }
    }
    public void DecreaseTimeScore()
    {
        timeScore = 0f;
    }

    public float GetTotalScore()
    {
        // Recomputed on every call; example: untouched gives 20 + 80 = 100, and after
        // DecreaseTimeScore plus a 10 cut it gives 0 + 70 = 70.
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
        // There is no upper bound, and the step scripts compare against fixed values, so the order
        // of StepNext calls alone defines the sequence.
        stepState++;
    }

    public int SetOperationState(int oper)
    {
        operationState = oper;
        return operationState;
    }

    public int GetState()
    {
        return stepState;
    }


    public void ReturnToNull()
    {
        
        decreaselist = new bool[15];

        stepState = 0;
        totalScore = 0;
        timeScore = 20f;
        operationScore = 80f;
    }

    public void CloseObjBoxCollider()
    {
        // Indices 0 to 8 are fixed, so obj needs at least nine entries, each with a BoxCollider;
        // any entries beyond index 8 are left untouched.
        obj[0].GetComponent<BoxCollider>().enabled = false;
        obj[1].GetComponent<BoxCollider>().enabled = false;
        obj[2].GetComponent<BoxCollider>().enabled = false;
        obj[3].GetComponent<BoxCollider>().enabled = false;
        obj[4].GetComponent<BoxCollider>().enabled = false;
        obj[5].GetComponent<BoxCollider>().enabled = false;
        obj[6].GetComponent<BoxCollider>().enabled = false;
        obj[7].GetComponent<BoxCollider>().enabled = false;
        obj[8].GetComponent<BoxCollider>().enabled = false;
    }
    public void OpenObjBoxCollider()
    {
        obj[0].GetComponent<BoxCollider>().enabled = true;
        obj[1].GetComponent<BoxCollider>().enabled = true;
        obj[2].GetComponent<BoxCollider>().enabled = true;
        obj[3].GetComponent<BoxCollider>().enabled = true;
        obj[4].GetComponent<BoxCollider>().enabled = true;
        obj[5].GetComponent<BoxCollider>().enabled = true;
        obj[6].GetComponent<BoxCollider>().enabled = true;
        obj[7].GetComponent<BoxCollider>().enabled = true;
        obj[8].GetComponent<BoxCollider>().enabled = true;
    }
}
