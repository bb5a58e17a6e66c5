/*
 * Help screen with a menu of topic buttons and a description panel. Enabling it or pressing back
 * shows the menu. ShowHelp hides the menu and fills the title and body for topic numbers 0 to 5:
 * battle, characters, items, Speka, ranking and achievements, and settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help : MonoBehaviour
{
    [SerializeField]
    private Text titleText;

    [SerializeField]
    private Text descriptionText;

    [SerializeField]
    private GameObject buttonWindow;

    [SerializeField]
    private GameObject descriptionWindow;

    /// <summary>
    /// Resetting here means the help always reopens on the topic list rather than on the last page
    /// read.
    /// </summary>
    void OnEnable()
    {
        BackButton();
    }

    public void BackButton()
    {
        buttonWindow.SetActive(true);
        descriptionWindow.SetActive(false);
    }

    /// <summary>
    /// Expects num from 0 to 5; any other value still swaps to the description panel but leaves the
    /// previous title and text in place.
    /// </summary>
    public void ShowHelp(int num)
    {
        buttonWindow.SetActive(false);
        descriptionWindow.SetActive(true);
        //タブを押すと移る
        if (num == 0) //戦闘
        {
            titleText.text = "戦闘";
            // The battle text says taps raise a power gauge up to +50% that decays over time, and
            // boss wins strengthen enemies and raise rewards.
            descriptionText.text = "敵を倒すことで、お金を得ることができます。\n" +
                "画面をタップすることで攻撃ができます。\nまた、パワーが上がり、攻撃力が上がります。\nたまに出るUFOをタップすると色々な効果があります。\n" +
                "まれにHPが多いが経験値が2倍の強化個体が出ます。\n\n" +
                "・ボスボタン\nボスボタンを押すとボスと戦うことができます。\nボスに勝つとお金と石を獲得でき、敵が強化されます。\n" +
                "強化されるとHPが上がり、取得金額も増えます。\n\n・パワーゲージ\n" +
                "画面をタップすることで上昇します。\n最大値は＋50％です。\n時間がたつとどんどん下がってきます。\n";
        }
        else if (num == 1) //キャラ
        {
            titleText.text = "キャラ";
            descriptionText.text = "キャラクターの解放と強化、スキン変更ができます。\n\n" +
                "・スキン変更\nキャラ(画像)を押すことで、キャラ(画像)を、" +
                "\n取得したスキンに変更することができます。\n" +
                "変わるのは画像と名前だけで能力値はそのままです。" +
                "\n複数のキャラに同じスキンに変更することもできます。" +
                "\nそのため、全員を好きなキャラにすることができます。\n";
        }
        else if (num == 2) //アイテム
        {
            titleText.text = "アイテム";
            descriptionText.text = "アイテム、ガチャ、スキンの購入ができます。\n\n" +
                "・アイテム\nアイテムはその場で使用し、効果は重複しません。\n\n" +
                "・スペカガチャ\nスペカのレベルを上げることができます。\n" +
                "元々いた場所のキャラの攻撃力が上がります。\n\n・スキン\nキャラクターのスキンを取得できます。\n" +
                "スキンはキャラメニューの\nキャラ画像を押すことで変更できます。\n" +
                "見た目と名前が変わるだけでそれ以外は変わりません。";
        }
        else if (num == 3) //スペカ
        {
            titleText.text = "スペカ";
            descriptionText.text = "ガチャで取得したスペカのレベルを確認できます。\n" +
                "スペカは元々のキャラがいた場所の攻撃力が上がります。\nスキンを変えても効果は変わりません。\n";
        }
        else if (num == 4)
        {
            // Topic 4 lists rankings for difficulty, normal enemy kills, new game count and boss
            // kills.
            titleText.text = "ランキング・実績";
            descriptionText.text = "・ランキング\n難易度ランキング\n" +
                "ザコ討伐数ランキング\n" +
                "ニューゲーム回数ランキング\n" +
                "ボス討伐ランキングがあります。";
        }
        else if (num == 5) //設定
        {
            titleText.text = "設定";
            // The settings text says a strong new game resets difficulty, money and character
            // levels, keeps skins, Speka and yukkuri, and raises the money bonus.
            descriptionText.text = "色々な設定を変えることができます。\n" +
                "・取得金額ボーナス\n" +
                "元々の取得金額にボーナスがつきます。\n" +
                "取得金額ボーナスは、\n" +
                "強くてニューゲームすることで増えます。\n" +
                "\n" +
                "・強くてニューゲーム\n" +
                "強くてニューゲームすることで、難易度やお金、" +
                "\nキャラのレベルが初期に戻ります。" +
                "\nスキンやスペカ、ゆっくりはそのまま残ります。" +
                "\nその分取得金額ボーナスが増えます。";
        }
    }
}
