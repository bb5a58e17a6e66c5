/*
 * Switches the character menu between its upgrade and skin panels. The upgrade panel shows
 * whenever the menu is enabled or Back is called, and Skin rows call WindowFlag to return after a
 * change.
 */
using UnityEngine;
using Mosframe;
using UnityEngine.UI;

public class KyoukaBase : MonoBehaviour
{
    public VariableBase varBase;

    public Main main;

    /// <summary>
    /// ウィンドウ
    /// </summary>
    [SerializeField]
    private GameObject kyoukaWindow; //強化

    [SerializeField]
    private GameObject skinWindow; //スキン


    void OnEnable()
    {
        WindowFlag(true, false);
    }

    public void WindowFlag(bool showKyouka, bool showSkin) //招霊殿のウィンドウ切り替え用
    {
        kyoukaWindow.SetActive(showKyouka);
        skinWindow.SetActive(showSkin);
    }

    public void Back() //招霊殿メニューに戻る
    {
        WindowFlag(true, false);
    }
}
