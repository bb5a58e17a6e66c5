/*
 * Builds a pool of 100 damage-text objects once in Start and ticks every one each frame.
 * ShowDamegeText reuses the slots in rotation, moving the next one to the given position and
 * restarting it with the given text and colour.
 */
using UnityEngine;

public class DamegeTextMain : MonoBehaviour
{
    [SerializeField]
    GameObject textObj;
    [SerializeField]
    Transform baseObj;
    private int count = 0;

    GameObject[] texts = new GameObject[100];
    DamegeText[] damegeTexts = new DamegeText[100];

    void Start()
    {
        count = 0;
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i] = Instantiate(textObj, baseObj);
            damegeTexts[i] = texts[i].GetComponent<DamegeText>();
            // Each object must carry a DamegeText component, and its TextStart runs once before
            // any TextUpdate.
            damegeTexts[i].TextStart();
        }
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            damegeTexts[i].TextUpdate();
        }
    }

    public void ShowDamegeText(string dmg, Vector2 pos,Color color)
    {
        // The first call uses slot 1. After slot 99 it wraps to 0, overwriting the oldest text.
        count = count == texts.Length -1 ? 0 : count + 1;
        texts[count].transform.position = pos;
        damegeTexts[count].TextInit(dmg,color);
    }

}
