/*
 * Holds the LQMD sequence's shared state: the step counter that each stage script reads and
 * advances, and a score split into a 20-point time part and an 80-point operation part. It also
 * holds the collider switch that stage scripts close on a click and reopen, together with
 * StepNext, when their sequence ends.
 */
using UnityEngine;

public class Galvitec_LQMD_MainManage : MonoBehaviour {
	private int stepState;
	private float totalScore;
	private float timeScore = 20;
	private float operationScore = 80;

	private int operationState = 1;
	private bool[] decreaselist;

	// Use this for initialization
	void Start () {
		decreaselist = new bool[15];
	}

	public void DecreaseOperationScore(int stepSta,float deScore){
		// Each stepSta deducts at most once; it must be 0 to 14, and the call must come after
		// Start has built decreaselist. Example: 80 minus 30 gives 50, and a later 60 for another
		// step would go below zero, so the score becomes 0.
		if (decreaselist[stepSta]==false) {
			if(operationScore-deScore>0){
				operationScore -= deScore;
			}else{
				operationScore=0;
			}

		}
		decreaselist[stepSta]=true;

	}

	public void DecreaseTimeScore(){
		timeScore = 0;
	}
	public float GetTotalScore(){
		totalScore = timeScore + operationScore;
		return totalScore;
	}

	public float GetTimeScore(){
		return timeScore;
	}
	public float GetOperationScore(){
		return operationScore;
	}

	public int GetOperationState(){
		return operationState;
	}

	public void StepNext(){
	
		stepState ++;
	}

	public int SetOperationState(int oper){
		operationState = oper;
		return operationState;
	}
	public int GetState(){
		return stepState;
	}
	/// <summary>
	/// Resets every score and the step, but operationState keeps its last value.
	/// </summary>
	public void ReturnToNull(){
		decreaselist = new bool[15];
		stepState = 0;
		totalScore = 0;
		timeScore = 20;
		operationScore = 80;

	}
	public GameObject[] obj;
	/// <summary>
	/// obj needs at least seven entries, and each must carry a BoxCollider.
	/// </summary>
	public void CloseObjBoxCollider(){
		obj[0].GetComponent<BoxCollider> ().enabled = false;
		obj [1].GetComponent<BoxCollider> ().enabled = false;
		obj [2].GetComponent<BoxCollider> ().enabled = false;
		obj [3].GetComponent<BoxCollider> ().enabled = false;
		obj [4].GetComponent<BoxCollider> ().enabled = false;
		obj [5].GetComponent<BoxCollider> ().enabled = false;
		obj [6].GetComponent<BoxCollider> ().enabled = false;
	}
	
	public void OpenObjBoxCollider(){
		obj [0].GetComponent<BoxCollider> ().enabled = true;
		obj [1].GetComponent<BoxCollider> ().enabled = true;
		obj [2].GetComponent<BoxCollider> ().enabled = true;
		obj [3].GetComponent<BoxCollider> ().enabled = true;
		obj [4].GetComponent<BoxCollider> ().enabled = true;
		obj [5].GetComponent<BoxCollider> ().enabled = true;
		obj [6].GetComponent<BoxCollider> ().enabled = true;
	}
}
