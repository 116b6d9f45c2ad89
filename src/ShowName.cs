using UnityEngine;

public class ShowName : MonoBehaviour {

    //鼠标经过显示名称
    public GameObject imageBg;
    public UnityEngine.UI.Text nameText;

    /// <summary>
    /// This field hides Object.name, so the label shows the text set in the inspector, not the
    /// GameObject's name.
    /// </summary>
    public string name;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Needs a collider on this object. The text is rewritten every frame while the pointer hovers.
    /// </summary>
    void OnMouseOver()
    {
        imageBg.SetActive(true);
        nameText.text = name;
    }

    void OnMouseExit()
    {
        imageBg.SetActive(false);
        nameText.text = string.Empty;
        
    }

}
