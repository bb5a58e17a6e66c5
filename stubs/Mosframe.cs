// Stand-in for the Mosframe dynamic scroll view: when it first starts it copies its row prototype once
// per item under itself, names each copy by its index and calls onUpdateItem(index) on the copy.
using UnityEngine;

namespace Mosframe
{
    public interface IDynamicScrollViewItem
    {
        void onUpdateItem(int index);
    }

    public class DynamicScrollView : MonoBehaviour
    {
        public GameObject itemPrototype;
        public int totalItemCount;

        void Start()
        {
            for (int i = 0; i < totalItemCount; i++)
            {
                GameObject row = Instantiate(itemPrototype, transform);
                row.name = "" + i;
                row.SetActive(true);
                foreach (IDynamicScrollViewItem item in row.GetComponents<IDynamicScrollViewItem>())
                    item.onUpdateItem(i);
            }
        }
    }
}
