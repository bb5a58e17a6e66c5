/*
 * Switches between the item and gatya windows, showing the item window and hiding the gatya window
 * whenever this component is enabled.
 */
using UnityEngine;

public class ItemBase : MonoBehaviour
{
    [SerializeField] GameObject gatyaWindow;
    [SerializeField] GameObject itemWindow;
    private void OnEnable()
    {
        WindowFlag(true, false);
    }

    public void WindowFlag(bool showItem, bool showGatya)
    {
        itemWindow.SetActive(showItem);
        gatyaWindow.SetActive(showGatya);
    }
}
