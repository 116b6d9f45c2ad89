/*
 * Holds the state that every step script shares: the current step number, which they poll and
 * advance with StepNext, and a score split into a 20-point time part and an 80-point operation
 * part. It also turns the box colliders of all obj entries off and on together while a step's
 * animation runs. ReturnToNull puts the step and scores back to their starting values.
 */
using UnityEngine;

public class Galvitec_FBSF_MainManage : MonoBehaviour {

	private int stepState;      //步骤状态（当前在做的是第几步）
	private float totalScore;    //总成绩
	private float timeScore = 20;    //时间成绩
	private float operationScore = 80;   //操作成绩
	/// <summary>
	/// One flag per step index, set once that step has lost operation points, so a repeated penalty
	/// for the same step counts only once; stepSta must be below 15.
	/// </summary>
	private bool[] decreaselist;
	private int operationState = 1;

	public GameObject[] obj;
	// Use this for initialization
	void Start () {
		decreaselist = new bool[15];
	}

	/// <summary>
	/// With 80 points, a 30-point penalty for step 2 leaves 50, a later 60-point penalty for step 5
	/// leaves 0 rather than -10, and a second call for step 2 changes nothing.
	/// </summary>
	public void DecreaseOperationScore(int stepSta,float deScore)
	{
		if (!decreaselist[stepSta])
		{
			if (operationScore - deScore > 0)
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
		// Recomputed on each call, e.g. 20 + 80 = 100 before any penalty, or 0 + 50 = 50 after
		// losing the time part and 30 operation points.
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

	/// <summary>
	/// There is no upper bound; the step scripts compare the step against exact values such as 3,
	/// 11 or 28.
	/// </summary>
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

	/// <summary>
	/// operationState is left unchanged here.
	/// </summary>
	public void ReturnToNull()
	{
		decreaselist = new bool[15];
		stepState = 0;
		totalScore = 0;
		timeScore = 20;
		operationScore = 80;
		
	}

	#region 开始框选运行步骤，结束框选运行步骤
	/// <summary>
	/// obj must hold at least 13 entries, each with a BoxCollider; entries past index 12 are not
	/// touched.
	/// </summary>
	public void CloseObjBoxCollider() {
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
		obj[11].GetComponent<BoxCollider>().enabled = false;
		obj[12].GetComponent<BoxCollider>().enabled = false;
		
	}

	public void OpenObjBoxCollider() {
		obj[0].GetComponent<BoxCollider>().enabled = true;
		obj[1].GetComponent<BoxCollider>().enabled = true;
		obj[2].GetComponent<BoxCollider>().enabled = true;
		obj[3].GetComponent<BoxCollider>().enabled = true;
		obj[4].GetComponent<BoxCollider>().enabled = true;
		obj[5].GetComponent<BoxCollider>().enabled = true;
		obj[6].GetComponent<BoxCollider>().enabled = true;
		obj[7].GetComponent<BoxCollider>().enabled = true;
		obj[8].GetComponent<BoxCollider>().enabled = true;
        obj[9].GetComponent<BoxCollider>().enabled = true;
		obj[10].GetComponent<BoxCollider>().enabled = true;
		obj[11].GetComponent<BoxCollider>().enabled = true;
		obj[12].GetComponent<BoxCollider>().enabled = true;
	}
	#endregion



}
