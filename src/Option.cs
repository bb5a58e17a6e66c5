/*
 * Settings screen: on enable it shows the main panel and redraws every label from VariableBase.
 * Its buttons flip the 0/1 flags for continuous boss fights, damage numbers and bullet display,
 * saving each change at once. Volume is applied while dragging and saved only when the drag ends.
 * Sub-panels such as help, credits and the encyclopedias are picked by name.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;

public class Option : MonoBehaviour
{
    [SerializeField]
    private Main main;

    [SerializeField]
    private VariableBase variableBase;

    [SerializeField]
    private CharaName charaName;

    [SerializeField]
    private MenuBase menuBase;

    [SerializeField]
    private Tweet tweet;

    /// <summary>
    /// 音量スライダー
    /// </summary>
    [SerializeField]
    private Slider volumeSlider;

    /// <summary>
    /// 音量数値テキスト
    /// </summary>
    [SerializeField]
    private Text volumeText;

    /// <summary>
    /// ダメージ表示切り替えテキスト
    /// </summary>
    [SerializeField]
    private Text damegeText;

    //取得量ボーナスの現在
    [SerializeField]
    private Text nowBonusText;

    /// <summary>
    /// 弾表示切り替えテキスト
    /// </summary>
    [SerializeField]
    private Text bulletText;

    /// <summary>
    /// BGMテキスト
    /// </summary>
    [SerializeField]
    private Text bgmText;

    [SerializeField]
    private Text bossBgmText;

    [SerializeField]
    private Text renzokuBossText;

    [SerializeField]
    private GameObject[] optionWindow;

    /// <summary>
    /// Names map to optionWindow by index, so the scene array must follow this order.
    /// </summary>
    private string[] windowName = { "Option", "Help", "Credit", "Zukan", "BossZukan", "Reset", "BGM", "BossBGM" };

    private void OnEnable()
    {
        ShowWindow("Option");
        // bonus is kept in units of 2%, e.g. bonus 15 shows 30%.
        nowBonusText.text = "現在の取得金額ボーナス\n" + (variableBase.bonus * 2) + "%";
        volumeText.text = "音量:" + variableBase.volume;
        volumeSlider.value = variableBase.volume;
        renzokuBossText.text = variableBase.renzokuBoss == 1 ? "連続ボス ON" : "連続ボス OFF";
        damegeText.text = variableBase.showDamege == 1 ? "ダメージ:ON" : "ダメージ:OFF";
        bulletText.text = variableBase.showShot == 1 ? "弾表示:ON" : "弾表示:OFF";
        bgmText.text = "BGM変更";
        bossBgmText.text = "ボスBGM変更";
    }

    public void WindowButton(string windowname)
    {
        ShowWindow(windowname);
    }

    private void ShowWindow(string windowname)
    {
        for (int a = 0; a < optionWindow.Length; a++)
        {
            // Only the panel whose name matches is shown; an unknown name hides them all.
            optionWindow[a].SetActive(windowname == windowName[a]);
        }
    }

    public void ChangeVolume() //音量を変更
    {
        // The slider value is truncated to int, and the label reads back whatever ChangeVolume
        // stored.
        variableBase.ChangeVolume((int)volumeSlider.value);
        volumeText.text = "音量:" + variableBase.volume;
    }

    public void EndChangeVolume() //音量を変更
    {
        variableBase.ChangeVolume((int)volumeSlider.value);
        volumeText.text = "音量:" + variableBase.volume;
        // Only the end of a drag writes the Volume option, not every slider step.
        variableBase.SaveOption("Volume", variableBase.volume);
    }

    public void TweetButton()
    {
        // Tweet is not among MenuBase's window names, so this closes every menu window before
        // posting.
        menuBase.CheckWindow("Tweet");
        tweet.TweetButton();
    }

    //ボスとの戦闘を続ける設定をする
    public void RenzokuBoss()
    {
        // Any value other than 0 toggles to 0.
        variableBase.renzokuBoss = variableBase.renzokuBoss == 0 ? 1 : 0;
        renzokuBossText.text = variableBase.renzokuBoss == 1 ? "連続ボス ON" : "連続ボス OFF";
        variableBase.SaveOption("RenzokuBoss", variableBase.renzokuBoss);
    }

    //ダメージを表示するかの設定をする
    public void ShowDamege()
    {
        variableBase.showDamege = variableBase.showDamege == 0 ? 1 : 0;
        damegeText.text = variableBase.showDamege == 1 ? "ダメージ:ON" : "ダメージ:OFF";
        variableBase.SaveOption("ShowDamege", variableBase.showDamege);
    }

    //弾を表示するかの設定をする
    public void ShowShot()
    {
        variableBase.showShot = variableBase.showShot == 0 ? 1 : 0;
        bulletText.text = variableBase.showShot == 1 ? "弾表示:ON" : "弾表示:OFF";
        variableBase.SaveOption("ShowShot", variableBase.showShot);
    }

    //ゲームを評価するページに移動
    public void EvaluationButton()
    {
        // Opens the developer's store page in the browser.
        Application.OpenURL(@"https://play.google.com/store/apps/developer?id=M%E3%83%BBBravovio");
    }

    public void TutorialButton()
    {
        // Goes through MenuBase so the tutorial opens and the other windows close.
        menuBase.CheckWindow("Tutorial");
    }
}
