/*
 * Row of the Speka list: index 0 is the tap attack and index k above 0 belongs to player k-1.
 * Check fills in the image, skill name, level and effect text for that entry.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{ //スペカ用
    public class Speka : UIBehaviour, IDynamicScrollViewItem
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
        /// 効果テキスト
        /// </summary>
        [SerializeField]
        private Text effectText;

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
        /// どのスペカか判別用メソッド
        /// </summary>
        public void Check(int count)
        {
            // Index 0 uses the Tap sprite; others use p0_(k+2), e.g. index 1 shows p0_3.
            charaImage.sprite = main.varBase.charaAtlas.GetSprite(count == 0 ? "Tap" : "p0_" + (count + 2));
            // skillName is indexed by the row directly, so its entry 0 names the tap skill.
            nameText.text = charaName.skillName[count];
            lvText.text = "Lv " + (count == 0 ? main.tapAttack.itemLv : main.players[count - 1].itemLv);
            // Each level reads as +20% attack; level 3 on index 2 shows playerName[1], (2体目) and
            // 60%.
            effectText.text = count == 0 ? "タップ攻撃力が" + (main.tapAttack.itemLv * 20) + "%上昇" : charaName.playerName[count - 1] + "(" + count + "体目)の攻撃力が" + (main.players[count - 1].itemLv * 20) + "%上昇";
        }
    }
}
