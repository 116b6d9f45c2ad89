using UnityEngine;

public class LookAt : MonoBehaviour {

    public GameObject m_Camera;
    public Vector3 normal=new Vector3(0,1,0);
    private Quaternion direction;
    // Use this for initialization
    void Start () {
        //计算物体局部方向向量到摄像机方向向量的四元数
        direction = Quaternion.FromToRotation(new Vector3(0, 1, 0), normal);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The object copies the camera's rotation plus a fixed offset that turns local up onto
        // normal. With the default normal the offset is identity.
        transform.rotation = m_Camera.transform.rotation * direction;
    }
}
