/*
 * Row of the yukkuri list: index k shows playerGatyas[k], blacked out with ??? while its level is
 * 0. It also shows the level, the attack string and an effect line specific to indices 0 to 6.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{ //ゆっくり用
    public class Yukkuri : UIBehaviour, IDynamicScrollViewItem
    {
        /// <summary>
        /// メインスクリプト参照用
        /// </summary>
        [SerializeField]
        private Main main;

        [SerializeField]
        private CharaName charaName;

        /// <summary>
        /// キャラクター画像
        /// </summary>
        [SerializeField]
        private Image charaImage;

        /// <summary>
        /// キャラ名テキスト
        /// </summary>
        [SerializeField]
        private Text nameText;

        /// <summary>
        /// レベルテキスト
        /// </summary>
        [SerializeField]
        private Text lvText;

        /// <summary>
        /// 攻撃力テキスト
        /// </summary>
        [SerializeField]
        private Text effectText;

        /// <summary>
        /// 効果テキスト
        /// </summary>
        [SerializeField]
        private Text effectText2;

        /// <summary>
        /// 何個目か(External Source Codeは順番が前後するのでこちらで制御)
        /// </summary>
        private int count;

        protected override void OnEnable()
        {
            Check(count);
        }

        public void onUpdateItem(int index) //External Source Codeこっちの方の順番を読み込む
        {
            count = index;
            Check(count);
        }

        /// <summary>
        /// どのゆっくりか判別用メソッド
        /// </summary>
        public void Check(int count)
        {
            charaImage.sprite = main.varBase.charaAtlas.GetSprite("g" + count);
            // Level 0 means not obtained; the level and attack lines are still shown.
            charaImage.color = main.playerGatyas[count].lv == 0 ? Color.black : Color.white;
            nameText.text = main.playerGatyas[count].lv == 0 ? "???" : charaName.GatyaName[count];
            lvText.text = "Lv " + main.playerGatyas[count].lv;
            effectText.text = "攻撃力 " + main.playerGatyas[count].atkString;
            // Only indices 0 to 6 set an effect line; any other index leaves effectText2 with its
            // previous text.
            switch (count)
            {
                case 0:
                    // E.g. level 3 reads 300%.
                    effectText2.text = "タップ攻撃の攻撃力が" + main.playerGatyas[count].lv * 100 + "%上昇";
                    break;

                case 1:
                    effectText2.text = "全キャラクターの攻撃力が" + main.playerGatyas[count].lv + "%上昇";
                    break;

                case 2:
                    // Levels of entries 2 and 3 also enter DailyHouti's idle bonus factor at 0.1
                    // each.
                    effectText2.text = "取得金額が" + main.playerGatyas[count].lv * 10 + "%上昇";
                    break;

                case 3:
                    effectText2.text = "放置ボーナスが" + main.playerGatyas[count].lv * 10 + "%上昇";
                    break;

                case 4:
                    // 10% per level up to level 10, then 1% per extra level, matching the Isi
                    // multiplier in Reset: level 15 gives 100 + 5 = 105%.
                    effectText2.text = "強くてニューゲーム時の石が" + (Mathf.Min(main.playerGatyas[count].lv * 10, 100) + Mathf.Max(main.playerGatyas[count].lv - 10, 0)) + "%増加";
                    break;

                case 5:
                    // 1 second per level up to 10, then 0.1 s each: level 15 gives 10 + 0.5 = 10.5
                    // seconds.
                    effectText2.text = "アイテムの効果時間が" + (Mathf.Min(main.playerGatyas[count].lv, 10) + Mathf.Max(((main.playerGatyas[count].lv - 10) * 0.1f), 0)) + "秒上昇";
                    break;

                case 6:
                    // 10% per level up to 10, then 0.2% each: level 20 gives 100 + 2 = 102%.
                    effectText2.text = "強化個体の出現率が" + (Mathf.Min(main.playerGatyas[count].lv * 10, 100) + Mathf.Max(((main.playerGatyas[count].lv - 10) * 0.2f), 0)) + "%上昇";
                    break;
            }
        }
    }
}
