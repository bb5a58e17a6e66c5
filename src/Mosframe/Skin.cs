/*
 * Row of the skin list: index 0 is the default skin, and index k above 0 is the skin of player
 * k-1, shown only when that player's skinFlag is nonzero. ChangeSkin applies the choice to the
 * player at varBase.skinNum and returns the character menu to its upgrade panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{ //スキン用
    public class Skin : UIBehaviour, IDynamicScrollViewItem //スキンのリストのスクリプト
    {
        [SerializeField]
        private Main main;

        [SerializeField]
        private CharaName charaName;

        [SerializeField]
        private KyoukaBase kyoukaBase;

        /// <summary>
        /// 名前テキスト
        /// </summary>
        [SerializeField]
        private Text nameText;

        /// <summary>
        /// キャラ画像
        /// </summary>
        [SerializeField]
        private Image charaImage;

        /// <summary>
        /// スキン選択ボタン
        /// </summary>
        [SerializeField]
        private Button skinButton;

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
        /// どのスキンか判別用メソッド
        /// </summary>
        public void Check(int count)
        {
            if (count == 0) //0だったら初期スキンを出力
            {
                // Default uses skinNum + 3 while other rows use count + 2, so the default matches
                // row skinNum + 1, player skinNum's own skin; skinNum 0 gives p0_3.
                charaImage.sprite = main.varBase.charaAtlas.GetSprite("p0_" + (main.varBase.skinNum + 3));
                charaImage.color = Color.white;
                nameText.text = "デフォルト";
                skinButton.interactable = true;
            }
            else //それ以外ならゆかりの人のスキン
            {
                charaImage.sprite = main.varBase.charaAtlas.GetSprite("p0_" + (count + 2));
                // skinFlag 0 marks a locked skin: black silhouette, ??? name and a disabled
                // button.
                charaImage.color = (main.players[count - 1].skinFlag == 0) ? Color.black : Color.white;
                nameText.text = (main.players[count - 1].skinFlag == 0) ? "???" : charaName.playerName[count - 1];
                skinButton.interactable = main.players[count - 1].skinFlag != 0;
            }
        }

        public void ChangeSkin()
        {
            // Row 0 passes skinNum itself, restoring that player's own look; row k passes k-1.
            main.players[main.varBase.skinNum].ChangeSkin(count == 0 ? main.varBase.skinNum : count - 1);
            kyoukaBase.WindowFlag(true, false);
        }
    }
}
