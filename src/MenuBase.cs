/*
 * Main menu controller that opens one window at a time by name. It shows the tutorial on first
 * launch and the rating prompt once at boss level 30 or more. It also keeps the boss button
 * disabled outside gameMode 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuBase : MonoBehaviour
{
    [SerializeField]
    private VariableBase varBase;

    [SerializeField]
    private Achievement achievement;

    [SerializeField]
    private GameObject[] window;        //0:ステータス 1:アイテム 2:スペカ 3:設定 4:チュートリアル 5:評価

    [SerializeField]
    private Button bossButton;

    /// <summary>
    /// Names map to the window array by index, so both must keep the same length and order.
    /// </summary>
    private string[] windowName = { "Chara", "Item", "Speka", "Option", "Tutorial", "Hyouka" };

    void Start()
    {
        if (varBase.LoadOption("Tutorial", 0) == 0)
        {
            varBase.SaveOption("Tutorial", 1);
            CheckWindow("Tutorial");
        }
    }

    private void Update()
    {
        // Rechecked every frame so the button follows gameMode changes at once.
        bossButton.interactable = varBase.gameMode == 0;
    }

    public void CheckWindow(string name) //チェックしてウィンドウ切り替え
    {
        if (name == "Ranking")
        {
            achievement.ShowRanking();
        }

        if (name == "Achievement")
        {
            achievement.ShowAchievement();
        }

        for (int a = 0; a < window.Length; a++)
        {
            // Pressing the button of an open window closes it; a name not in the list, such as
            // Home or Ranking, closes them all.
            window[a].SetActive(windowName[a] == name && !window[a].activeSelf);
        }

        if (name == "Home")
        {
            if (varBase.BossLevel >= 30 && varBase.LoadOption("Hyouka", 0) == 0)
            {
                // Hyouka is not Home, so this recursive call cannot loop; the flag then keeps the
                // prompt from appearing again.
                CheckWindow("Hyouka");
                varBase.SaveOption("Hyouka", 1);
            }
        }
    }
}
