/*
 * On start, pauses scaled time and animates the child named Image. Its rect moves to the world
 * origin and its material fades to zero alpha, each over 1 s, and each logs a line when done.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening.Core;

public class UIMain : UIBehaviour {

    static TweenCallback em;
    static TweenCallback en;

    void Start () {
        Time.timeScale = 0;

        //动画效果
        Image f = transform.Find("Image").GetComponent<Image>();
        // SetUpdate(true) lets this move run on unscaled time while timeScale is 0. The fade below
        // does not set it.
        f.rectTransform.DOMove(Vector3.zero, 1).SetUpdate(true).SetEase(Ease.Unset).onComplete = () =>
        {
            Debug.Log("移动完毕事件");
        };
        f.material.DOFade(0, 1).onComplete = () =>
        {
            Debug.Log("褪色完毕事件");
        };

	}

    private void OnDrag(GameObject go)
    {
        Debug.Log(go.name);
    }

}
