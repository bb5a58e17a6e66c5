/*
 * A reusable row of a dynamic scroll view that shows and buys level-ups for one character: index 0
 * is the tap attack and index n is players[n - 1]. onUpdateItem binds the row to an index and
 * fills its texts; until then OnEnable skips the refresh. Each frame the buy buttons follow
 * affordability, and holding the level-up button repeats purchases. Purchases subtract money and
 * level the character, while Save stores the character and money and reports the character-unlock
 * achievement.
 */
using Mosframe;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mosframe
{
    public class Kyouka : UIBehaviour, IDynamicScrollViewItem
    {
        [SerializeField] KyoukaBase kyoukaBase;
        [SerializeField] Achievement achievement;

        [SerializeField] Image charaSprite;
        [SerializeField] Text atkText;
        [SerializeField] Text moneyText;
        [SerializeField] Text lvText;
        [SerializeField] Text nameText;
        
        [SerializeField] Button kyoukaButton;
        [SerializeField] Button maxKyoukaButton;
        [SerializeField] Button Button10;
        [SerializeField] Button Button100;
        [SerializeField] Button Button1000;
        [SerializeField] Button skinButton;

        /// <summary>
        /// -1 marks a row not yet bound to an index.
        /// </summary>
        int count = -1;
        int tmpMoney;

        /// <summary>
        /// buttonPush is true between OnRD and OnRU; coolTime is the delay before repeats start.
        /// </summary>
        bool buttonPush;
        float coolTime;

        int loop;

        protected override void OnEnable()
        {
            if (count != -1)
            {
                Check();
            }
            buttonPush = false;
            coolTime = 0.5f;
        }

        void Update()
        {
            // Buttons are re-evaluated every frame, so they grey out as soon as money falls short.
            ButtonCheck(BuyCheck());
            if(buttonPush)
            {
                // After 0.5 seconds of holding, coolTime stays at or below 0, so one level-up is
                // attempted every frame until release.
                if (coolTime <= 0)
                {
                    Levelup();
                }
                coolTime -= Time.deltaTime;
            }
        }

        bool BuyCheck()
        {
            // The cost is compared in two parts: moneyKeta first, and money only when moneyKeta is
            // equal. Example: moneyKeta 3 against a cost moneyKeta of 2 buys whatever money holds.
            if (count == 0)
            {
                if (kyoukaBase.varBase.moneyKeta > kyoukaBase.main.tapAttack.moneyKeta)
                {
                    return true;
                }
                else if (kyoukaBase.varBase.moneyKeta == kyoukaBase.main.tapAttack.moneyKeta)
                {
                    if (kyoukaBase.varBase.money >= kyoukaBase.main.tapAttack.money)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (kyoukaBase.varBase.moneyKeta > kyoukaBase.main.players[count - 1].moneyKeta)
                {
                    return true;
                }
                else if (kyoukaBase.varBase.moneyKeta == kyoukaBase.main.players[count - 1].moneyKeta)
                {
                    if (kyoukaBase.varBase.money >= kyoukaBase.main.players[count - 1].money)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        void ButtonCheck(bool canBuy)
        {
            kyoukaButton.interactable = canBuy;
            maxKyoukaButton.interactable = canBuy;
            Button10.interactable = canBuy;
            Button100.interactable = canBuy;
            Button1000.interactable = canBuy;
        }

        // 項目更新時に呼ばれるコールバック
        public void onUpdateItem(int index)
        {
            count = index;
            Check();
        }

        public void Check()
        {
            if (count == 0)
            {
                nameText.text = kyoukaBase.main.tapAttack.lv == 0 ? "???" : kyoukaBase.main.tapAttack.playerName;
                lvText.text = "" + kyoukaBase.main.tapAttack.lv;
                atkText.text = kyoukaBase.main.tapAttack.atkString;
                moneyText.text = kyoukaBase.main.tapAttack.moneyString;
                charaSprite.sprite = kyoukaBase.varBase.charaAtlas.GetSprite("Tap");
                skinButton.interactable = false;
            }
            else
            {
                // Level 0 shows the name as ??? and the sprite tinted black, and disables the skin
                // button.
                nameText.text = kyoukaBase.main.players[count - 1].lv == 0 ? "???" : kyoukaBase.main.players[count - 1].playerName;
                lvText.text = "" + kyoukaBase.main.players[count - 1].lv;
                atkText.text = kyoukaBase.main.players[count - 1].atkString;
                moneyText.text = kyoukaBase.main.players[count - 1].moneyString;
                charaSprite.sprite = kyoukaBase.varBase.charaAtlas.GetSprite("p0_" + (kyoukaBase.main.players[count - 1].spriteNum + 3));
                charaSprite.color = kyoukaBase.main.players[count - 1].lv == 0 ? Color.black : Color.white;
                skinButton.interactable = kyoukaBase.main.players[count - 1].lv != 0;
            }
        }

        public void OnRD()
        {
            buttonPush = true;
            // The first level-up happens on OnRD itself; repeats wait for coolTime.
            Levelup();
        }

        public void OnRU()
        {
            coolTime = 0.5f;
            buttonPush = false;
            // Saving the character is deferred to release, since Levelup only stores money.
            Save();
        }

        // 1回だけレベルアップ
        public void Levelup()
        {
            if (BuyCheck())
            {
                if (count == 0)
                {
                    kyoukaBase.varBase.SubMoney(kyoukaBase.main.tapAttack.money, kyoukaBase.main.tapAttack.moneyKeta);
                    kyoukaBase.main.tapAttack.LevelUp(false);
                }
                else
                {
                    kyoukaBase.varBase.SubMoney(kyoukaBase.main.players[count - 1].money, kyoukaBase.main.players[count - 1].moneyKeta);
                    // Single purchases pass false to LevelUp, while the batch in MaxLevelUp passes
                    // true.
                    kyoukaBase.main.players[count - 1].LevelUp(false);
                }
                Check();
                kyoukaBase.varBase.MoneySave();
            }
        }

        // 連続でレベルアップ
        public void MaxLevelUp(int num)
        {
            // num -1 buys until money runs out. Otherwise it stops at the next level divisible by
            // num, after num purchases, or when money runs out: level 37 with num 10 buys three
            // times and ends at 40.
            loop = 0;
            while (num == -1 || loop < num)
            {
                if (BuyCheck())
                {
                    if (count == 0)
                    {
                        kyoukaBase.varBase.SubMoney(kyoukaBase.main.tapAttack.money, kyoukaBase.main.tapAttack.moneyKeta);
                        kyoukaBase.main.tapAttack.LevelUp(true);
                    }
                    else
                    {
                        kyoukaBase.varBase.SubMoney(kyoukaBase.main.players[count - 1].money, kyoukaBase.main.players[count - 1].moneyKeta);
                        kyoukaBase.main.players[count - 1].LevelUp(true);
                    }
                }
                else
                {
                    break;
                }
                if(num != -1)
                {
                    if (count == 0 ? kyoukaBase.main.tapAttack.lv % num == 0 : kyoukaBase.main.players[count - 1].lv % num == 0)
                    {
                        break;
                    }
                }
                loop++;
            }
            // Save and Check run once after the batch rather than per purchase.
            Save();
            Check();
        }

        public void Save()
        {
            kyoukaBase.varBase.MoneySave();
            if (count == 0)
            {
                kyoukaBase.main.tapAttack.PlayerSave();
                // Every PlayerGatya's status is reinitialised whenever the tap-attack row is
                // saved.
                for (int i = 0; i < kyoukaBase.main.playerGatyas.Length; i++)
                {
                    kyoukaBase.main.playerGatyas[i].StatusInit();
                }
            }
            else
            {
                kyoukaBase.main.players[count - 1].PlayerSave();
            }
            // Counts players with kaihouFlag above 0 and reports that total, not the change.
            int achiKaihou = 0;
            for(int i = 0;i < kyoukaBase.main.players.Length;i++)
            {
                if (kyoukaBase.main.players[i].kaihouFlag > 0)
                    achiKaihou++;
            }
            achievement.CharaAchievement(achiKaihou);
        }

        public void PushSkinButton()
        {
            // Records count - 1, the player index of this row, before switching windows.
            kyoukaBase.varBase.skinNum = count - 1;
            kyoukaBase.WindowFlag(false, true);
        }
    }
}
