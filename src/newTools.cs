using UnityEngine;

public class newTools : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        //切换景点场景时不销毁
        GameObject.DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        //加速仿真时间
        if (Input.GetKeyDown(KeyCode.M))
        {
            // Any value other than 1, including the 0 set by UIMain, goes back to 1. Otherwise
            // time runs 10 times faster.
            if (Time.timeScale != 1)
            {
                Time.timeScale = 1;
            }
            else
            {
                Time.timeScale = 10;
            }

        }
    }
}
