using UnityEngine;

public class FloorChange : MonoBehaviour {

    public GameObject p;
    Vector3 pos;
    bool isClick;

	// Use this for initialization
	void Start () {
        pos = transform.position;
        
	}
	
	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Each call flips between p's current position and the position recorded at Start.
    /// </summary>
    public void Up()
    {
        isClick = !isClick;
        if (isClick == true)
        {
            transform.position = p.transform.position;
        }
        else
        {
            transform.position = pos;
        }
    }
}
