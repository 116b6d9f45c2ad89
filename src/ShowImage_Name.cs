/*
 * Shows text_Name while the UI pointer is over this element and hides it again when the pointer
 * leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ShowImage_Name : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject text_Name;
    void Start()
    {

    }
    void Update()
    {

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        text_Name.SetActive(false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        text_Name.SetActive(true);
    }
}
