/*
 * Row of a dynamic scroll list of tracks. The list assigns an index through onUpdateItem, and the
 * row shows that track's name. ChangeBGM stores the index as the normal or boss choice and saves
 * it under BGM or BossBGM. It then refreshes the BGMBase label and asks VariableBase to switch the
 * playing track.
 */
using UnityEngine;
using UnityEngine.UI;
using Mosframe;
using UnityEngine.EventSystems;

namespace Mosframe
{
    public class BGM : UIBehaviour, IDynamicScrollViewItem
    {
        [SerializeField]
        private CharaName charaName;

        [SerializeField]
        private VariableBase variableBase;

        [SerializeField]
        private BGMBase bgmBase;

        /// <summary>
        /// 名前テキスト
        /// </summary>
        [SerializeField]
        private Text nameText;

        /// <summary>
        /// 何個目か(External Source Codeは順番が前後するのでこちらで制御)
        /// </summary>
        private int count;

        protected override void OnEnable()
        {
            // Redraws with the last assigned index, which is 0 until the list first calls
            // onUpdateItem.
            Check(count);
        }

        public void onUpdateItem(int index) //External Source Codeこっちの方の順番を読み込む
        {
            count = index;
            Check(count);
        }

        private void Check(int num)
        {
            nameText.text = charaName.bgmName[num];
        }

        public void ChangeBGM()
        {
            if (bgmBase.isBoss)
            {
                variableBase.bossBgmNum = count;
            }
            else
            {
                variableBase.bgmNum = count;
            }
            variableBase.SaveOption(!bgmBase.isBoss ? "BGM" : "BossBGM", count);
            bgmBase.ChangeText();
            variableBase.ChangeBGM(bgmBase.isBoss);
        }
    }
}
