/*
 * Switches the Speka menu between its Speka and yukkuri panels, reopening on the Speka panel
 * whenever enabled; the two show buttons call WindowFlag with opposite flags.
 */
using UnityEngine;

public class SupekaBase : MonoBehaviour
{
    /// <summary>
    /// ウィンドウ
    /// </summary>
    [SerializeField]
    private GameObject spekaWindow; //スペカ

    [SerializeField]
    private GameObject yukkuriWindow; //ゆっくり

    void OnEnable()
    {
        WindowFlag(true, false);
    }

    public void WindowFlag(bool showSpeka, bool showYukkuri) //招霊殿のウィンドウ切り替え用
    {
        spekaWindow.SetActive(showSpeka);
        yukkuriWindow.SetActive(showYukkuri);
    }

    public void ShowSpeka() //スペカ表示ボタン
    {
        WindowFlag(true, false);
    }

    public void ShowYukkuri() //ゆっくり表示ボタン
    {
        WindowFlag(false, true);
    }
}
