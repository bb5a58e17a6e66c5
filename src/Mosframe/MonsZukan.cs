/*
 * Row of the enemy list, each row showing three enemies: row n covers enemies 3n to 3n+2. Sprites
 * load when the list assigns the index, and Check reveals or blacks out the entries.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{
    public class MonsZukan : UIBehaviour, IDynamicScrollViewItem
    {
        [SerializeField]
        private CharaName charaName;

        [SerializeField]
        private VariableBase variableBase;

        /// <summary>
        /// 名前テキスト
        /// </summary>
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

        public void onUpdateItem(int index) //External Source Codeこっちの方の順番を読み込む
        {
            count = index;
            for (int a = 0; a < 3; a++)
            {
                // Sprite names use the zero-based enemy index, e.g. row 2 loads mon6 to mon8.
                charaImage[a].sprite = variableBase.charaAtlas.GetSprite("mon" + (count * 3 + a));
                charaImage[a].SetNativeSize();
            }
            Check(count);
        }

        private void Check(int num)
        {
            for (int a = 0; a < 3; a++)
            {
                // Unlock is decided per row, not per enemy: all three entries of row num appear
                // once num is below maxLevel, so maxLevel 5 reveals rows 0 to 4, enemies No 1 to
                // 15.
                if (num >= variableBase.maxLevel)
                {
                    charaImage[a].color = new Color(0f, 0f, 0f, 1f);
                    nameText[a].text = "???";
                    numText[a].text = "No " + (num * 3 + 1 + a);
                }
                else
                {
                    charaImage[a].color = new Color(1f, 1f, 1f, 1f);
                    // Rows from 50 onward take a label built from the one-based number instead of
                    // monsName; e.g. row 50, slot 0 becomes エネミー151.
                    if (count >= 50)
                    {
                        nameText[a].text = "エネミー" + (count * 3 + 1 + a);
                    }
                    else
                    {
                        nameText[a].text = charaName.monsName[num * 3 + a];
                    }
                    numText[a].text = "No " + (num * 3 + 1 + a);
                }
            }
        }
    }
}
