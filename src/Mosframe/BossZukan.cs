/*
 * Row of the boss list, each row showing two bosses: row n covers bosses 2n and 2n+1. Their
 * sprites load when the list assigns the index. Check shows names for bosses below maxLevel and a
 * black silhouette with ??? otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{
    public class BossZukan : UIBehaviour, IDynamicScrollViewItem
    {
        [SerializeField]
        private CharaName charaName;

        [SerializeField]
        private VariableBase variableBase;

        [SerializeField]
        private Text[] nameText;

        [SerializeField]
        private Text[] numText;

        [SerializeField]
        private Image[] charaImage;

        private int count;

        protected override void OnEnable()
        {
            Check(count);
        }

        public void onUpdateItem(int index)
        {
            count = index; //External Source Codeこっちの方の順番を読み込む
            for(int a = 0; a < 2; a++)
            {
                // Sprites are fetched by zero-based boss index, e.g. row 3 loads image_6 and
                // image_7.
                charaImage[a].sprite = variableBase.charaAtlas.GetSprite("image_" + (count * 2 + a));
                charaImage[a].SetNativeSize();
            }

            Check(count);
        }

        /// <summary>
        /// すでに倒したボスの場合画像とキャラ名が表示される
        /// </summary>
        private void Check(int num)
        {
            for(int a = 0; a < 2; a++)
            {
                // E.g. row 3, slot 1 is boss 7, hidden unless maxLevel is at least 8, and its
                // one-based number reads No 8.
                if (num * 2 + a >= variableBase.maxLevel)
                {
                    charaImage[a].color = new Color(0f, 0f, 0f, 1f);
                    nameText[a].text = "???";
                    numText[a].text = "No " + (num * 2 + 1 + a);
                    continue;
                }
                charaImage[a].color = new Color(1f, 1f, 1f, 1f);
                nameText[a].text = charaName.bossName[num * 2 + a];
                numText[a].text = "No " + (num * 2 + 1 + a);
            }
        }
    }
}
