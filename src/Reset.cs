/*
 * New game screen: every frame it enables the button and previews the bonus and Isi only in
 * gameMode 0 at boss level 20 or more. ResetButton applies the reset, raising the bonus and adding
 * Isi. It then returns level, money, characters, yukkuri and enemies to their start and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reset : MonoBehaviour
{
    [SerializeField]
    private VariableBase varBase;

    [SerializeField]
    private Main main;

    [SerializeField]
    private MenuBase menuBase;

    [SerializeField]
    private Achievement achievement;

    [SerializeField]
    private Button resetButton;

    [SerializeField]
    private Text descriptionText;

    [SerializeField]
    private Text bonusText;

    [SerializeField]
    private Text isiText;

    void Update()
    {
        resetButton.interactable = varBase.gameMode == 0 && varBase.BossLevel >= 20;
        descriptionText.text = varBase.gameMode != 0 ? string.Empty : varBase.BossLevel < 20 ? "難易度が足りていません" : "取得金額ボーナス";
        // Shows bonus × 2 if the bonus already exceeds the level, else the level floored to a
        // multiple of 5 and doubled: level 37 shows 70%.
        bonusText.text = varBase.gameMode != 0 ? "ボス戦中はできません。" : varBase.BossLevel < 20 ? "難易度20以上必要" : varBase.BossLevel < varBase.bonus ? varBase.bonus * 2 + "%" : varBase.BossLevel / 5 * 10 + "%";
        // Isi is (6 + level/5) times a multiplier from yukkuri 4: level 40 with yukkuri level 12
        // gives 14 × 2.02 = 28.28, truncated to 28.
        isiText.text = varBase.gameMode != 0 || varBase.BossLevel < 20 ? string.Empty : "石+" + (int)((6 + varBase.BossLevel / 5) * (1 + Mathf.Min(main.playerGatyas[4].lv * 0.1f, 1) + Mathf.Max((main.playerGatyas[4].lv - 10) / 100.0f, 0))) + "個";
    }

    public void ResetButton(bool isReset)
    {
        // True asks MenuBase for Home before resetting; false asks for the Option window.
        menuBase.CheckWindow(isReset ? "Home" : "Option");
        if (isReset)
        {
            // Raised only when the level exceeds the bonus; level 37 sets 35, shown as 70%.
            if (varBase.BossLevel > varBase.bonus)
            {
                varBase.bonus = (varBase.BossLevel / 5) * 5;
                varBase.SaveOption("Bonus", varBase.bonus);
            }

            varBase.Isi += (int)((6 + varBase.BossLevel / 5) * (1 + Mathf.Min(main.playerGatyas[4].lv * 0.1f, 1) + Mathf.Max((main.playerGatyas[4].lv - 10) / 100.0f, 0)));
            varBase.SaveOption("Isi", varBase.Isi);

            varBase.BossLevel = 1;
            varBase.SaveOption("BossLevel", varBase.BossLevel);

            varBase.money = 0;
            varBase.moneyKeta = 0;
            varBase.MoneySave();
            varBase.resetNum++;
            varBase.SaveOption("ResetNum", varBase.resetNum);

            for (int a = 0; a < main.players.Length; a++)
            {
                // The first character restarts at level 1 and the rest at 0; the tap attack
                // restarts at 1.
                main.players[a].LvReset(a == 0 ? 1 : 0);
            }
            main.tapAttack.LvReset(1);

            for (int a = 0; a < main.playerGatyas.Length; a++)
            {
                main.playerGatyas[a].StatusInit();
            }

            // The ranking gets the count after the increment.
            achievement.NewGameRanking(varBase.resetNum);

            main.enemy.LevelReset();
            main.boss.LevelReset();
            varBase.Save();
        }
    }
}
