/*
 * Five-page tutorial viewer: each enable restarts at page 0. ShowPage loads the page image from
 * the atlas by number and updates the counter and buttons. Stepping past the last page returns
 * home through MenuBase.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    [SerializeField]
    private VariableBase varBase;

    [SerializeField]
    private MenuBase menuBase;

    /// <summary>
    /// チュートリアル画像
    /// </summary>
    [SerializeField]
    private Image tutorialImage;

    /// <summary>
    /// ページのテキスト
    /// </summary>
    [SerializeField]
    private Text pageText;

    /// <summary>
    /// 次へボタンテキスト
    /// </summary>
    [SerializeField]
    private Text nextButtonText;

    [SerializeField]
    private Button prevButton;

    private int page;

    void OnEnable()
    {
        page = 0;
        ShowPage();
    }

    public void NextButton()
    {
        ++page;
        // Pages run 0 to 4; stepping to 5 closes instead of drawing.
        if (page == 5)
        {
            CloseTutorial();
        }
        else
        {
            ShowPage();
        }
    }

    public void PrevButton()
    {
        --page;
        ShowPage();
    }

    private void ShowPage()
    {
        // Disabling Prev on page 0 keeps page from going negative.
        prevButton.interactable = page != 0;
        tutorialImage.sprite = varBase.charaAtlas.GetSprite("" + page);
        pageText.text = "チュートリアル " + (page + 1) + "/5";
        // On the last page the next button reads 閉じる, since the next press closes.
        nextButtonText.text = page == 4 ? "閉じる" : "次へ";
    }

    public void CloseTutorial()
    {
        menuBase.CheckWindow("Home");
    }
}
