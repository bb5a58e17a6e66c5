/*
 * Shows the name of the selected track, taking the normal or boss index from VariableBase by
 * isBoss, refreshed on each enable.
 */
using UnityEngine.UI;
using UnityEngine;
using Mosframe;

public class BGMBase : MonoBehaviour
{
    [SerializeField]
    private VariableBase variableBase;

    [SerializeField]
    private CharaName charaName;

    [SerializeField]
    private Text bgmText;

    public bool isBoss;

    void OnEnable()
    {
        ChangeText();
    }

    public void ChangeText()
    {
        bgmText.text = "現在の曲:\n" + charaName.bgmName[!isBoss ? variableBase.bgmNum : variableBase.bossBgmNum];
    }
}
