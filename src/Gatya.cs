/*
 * Runs a draw. StartGatya hides old result slots, counts unlocked players and starts PlayGatya,
 * which plays the animation, charges Isi, fills one or ten slots and then shows the gatya window
 * of itemBase. Each slot either levels the item of the tap attack or of an unlocked player, or
 * raises a random PlayerGatya and refreshes what depends on it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Gatya : MonoBehaviour
{
    [SerializeField] VariableBase varBase;
    [SerializeField] Main main;
    [SerializeField] ItemBase itemBase;
    [SerializeField] CharaName charaName;


    [SerializeField] Animator gatyaAnim;
    [SerializeField] GameObject[] resultObj;
    [SerializeField] Image[] resultImage;
    [SerializeField] Text[] resultText;

    int result;
    int kaihou;
    public void StartGatya(int num)
    {
        for (int i = 0; i < resultObj.Length; i++)
        {
            resultObj[i].SetActive(false);
        }
        kaihou = 0;
        // Only players with kaihouFlag exactly 1 are counted, and kaihou bounds the SkillGatya
        // roll.
        for (int i = 0; i < main.players.Length; i++)
        {
            if (main.players[i].kaihouFlag == 1)
                kaihou++;
        }
        StartCoroutine(PlayGatya(num));
    }

    IEnumerator PlayGatya(int num)
    {
        // Both windows stay hidden while the 1.1 second animation runs.
        itemBase.WindowFlag(false, false);
        gatyaAnim.SetBool("Gatya", true);
        yield return new WaitForSeconds(1.1f);
        gatyaAnim.SetBool("Gatya", false);
        // num 0 to 3 cost 1, 10, 20 and 60; any other num also costs 60.
        varBase.Isi -= num == 0 ? 1 : num == 1 ? 10 : num == 2 ? 20 : 60;
        varBase.SaveOption("Isi", varBase.Isi);

        // num 0 fills one slot and every other num fills ten. With num 2, slot 0 goes to
        // YukkuriGatya; with num 3, slots 0 to 4 do; every other slot is a SkillGatya.
        for (int i = 0; i < (num == 0 ? 1 : 10); i++)
        {
            if (num == 0 || num == 1)
            {
                SkillGatya(i);
            }
            else if (num == 2 && i < 1 || num == 3 && i < 5)
            {
                YukkuriGatya(i);
            }
            else
            {
                SkillGatya(i);
            }
        }

        itemBase.WindowFlag(false, true);
    }
    void SkillGatya(int i)
    {
        // The int Range excludes its max, giving 0 to kaihou: 0 is the tap attack and n is
        // players[n - 1], so only the first kaihou players can be picked.
        result = Random.Range(0, kaihou + 1);
        if (result == 0)
        {
            main.tapAttack.ItemLvUp(1);
            resultImage[i].sprite = varBase.charaAtlas.GetSprite("Tap");
        }
        else
        {
            main.players[result - 1].ItemLvUp(1);
            resultImage[i].sprite = varBase.charaAtlas.GetSprite("p0_" + (result + 2));
        }
        resultObj[i].SetActive(true);
        resultText[i].text = charaName.skillName[result];
    }

    void YukkuriGatya(int i)
    {
        result = Random.Range(0, main.playerGatyas.Length);
        main.playerGatyas[result].lv++;
        main.playerGatyas[result].PlayerSave();
        resultImage[i].sprite = varBase.charaAtlas.GetSprite("g" + result);
        resultObj[i].SetActive(true);
        resultText[i].text = charaName.GatyaName[result];
        // After the level rise, result 0 reinitialises the tap attack, 1 recomputes item attack
        // and texts for the tap attack and every player, and 2 reinitialises the enemy; other
        // results trigger nothing here.
        switch (result)
        {
            case 0:
                main.tapAttack.StatusInit();
                break;
            case 1:
                main.tapAttack.ItemAtk();
                main.tapAttack.UpdateText();
                for (int j = 0; j < main.players.Length; j++)
                {
                    main.players[j].ItemAtk();
                    main.players[j].UpdateText();
                }
                break;
            case 2:
                main.enemy.EnemyStatusInit(false);
                break;
        }
    }

    public void PushCloseButton()
    {
        itemBase.WindowFlag(true, false);
    }
}
