/*
 * Holds the procedure's shared state: a step counter that the click scripts read every frame and
 * advance with StepNext, and a score out of 100. The score is a 20-point time part plus an
 * 80-point operation part. Deductions from the operation part are tracked per index in
 * decreaselist, so each index is charged at most once; ReturnToNull restores the starting values.
 * CloseObjBoxCollider and OpenObjBoxCollider switch the colliders of the first eleven obj entries
 * together.
 */
using UnityEngine;

public class Galvitec_NHSY_MainManage : MonoBehaviour
{
    int stepState;
    /// <summary>
    /// Changed only by SetOperationState; ReturnToNull leaves it untouched.
    /// </summary>
    int operationState = 1;
    float timeScore = 20f;
    float operationScore = 80f;
    float totalScore;
    /// <summary>
    /// Allocated in Start, so a deduction made before Start has run finds no array.
    /// </summary>
    bool[] decreaselist;
    void Start()
    {
        decreaselist = new bool[15];
    }

    public GameObject[] obj;

    public void DecreaseOperationScore(int stepSta, float deScore)
    {
        // stepSta must lie between 0 and 14. For example, with 80 points a 30-point deduction on
        // index 3 leaves 50. Calling again with index 3 changes nothing, and a later 60-point
        // deduction on another index clamps the result to 0.
        if (!decreaselist[stepSta])
        {
            if(operationScore-deScore>0)
            {
                operationScore -= deScore;
            }
            else
            {
                operationScore = 0;
            }
            
            decreaselist[stepSta] = true;
        }
    }

    public void DecreaseTimeScore()
    {
        timeScore = 0;
    }

    public float GetTotalScore()
    {
        // The highest result is 20 + 80 = 100. DecreaseTimeScore removes the full 20 in one call.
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
        // A fresh array lets every index be charged again after a reset.
        decreaselist = new bool[15];
        stepState = 0;
        totalScore = 0;
        timeScore = 20f;
        operationScore = 80f;
    }

    public void CloseObjBoxCollider()
    {
        // obj must hold at least eleven entries, each with a BoxCollider; any entry beyond index
        // 10 is left as it is.
        obj[0].GetComponent<BoxCollider>().enabled = false;
        obj[1].GetComponent<BoxCollider>().enabled = false;
        obj[2].GetComponent<BoxCollider>().enabled = false;
        obj[3].GetComponent<BoxCollider>().enabled = false;
        obj[4].GetComponent<BoxCollider>().enabled = false;
        obj[5].GetComponent<BoxCollider>().enabled = false;
        obj[6].GetComponent<BoxCollider>().enabled = false;
        obj[7].GetComponent<BoxCollider>().enabled = false;
        obj[8].GetComponent<BoxCollider>().enabled = false;
        obj[9].GetComponent<BoxCollider>().enabled = false;
        obj[10].GetComponent<BoxCollider>().enabled = false;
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
        obj[10].GetComponent<BoxCollider>().enabled = true;
        obj[9].GetComponent<BoxCollider>().enabled = true;
    }
}
