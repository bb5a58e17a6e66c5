/*
 * Floating damage number driven by its owner. TextStart must run once to fetch the TextMeshPro and
 * clear it, and TextInit shows a value for one second. TextUpdate, called each frame, lifts the
 * text and fades it until it hides itself.
 */
using UnityEngine;
using TMPro;

public class DamegeText : MonoBehaviour //ダメージのテキストのスクリプト
{
    /// <summary>
    /// ダメージが何秒表示されるか
    /// </summary>
    private float showTime;

    /// <summary>
    /// ダメージのテキスト
    /// </summary>
    private TextMeshPro damegeText;

    public void TextStart()
    {
        damegeText = GetComponent<TextMeshPro>(); //テキストを読み込む
        damegeText.text = string.Empty; //空にする
        showTime = 0f; //全部リセット
    }

    public void TextUpdate()
    {
        if (showTime >= 0) //表示している時間が0以上のとき
        {
            showTime -= Time.deltaTime; //カウントダウン
            transform.Translate(0f, Time.deltaTime, 0f); //1秒あたり1だけ上がる

            // Alpha equals the remaining seconds, so the text fades linearly from 1 to 0 over its
            // one-second life.
            damegeText.alpha = showTime; //透明度を徐々に下げる
            if (showTime <= 0) //表示してる時間が0以下ならテキストのコンポーネントをオフに
            {
                damegeText.enabled = false;
            }
        }
    }

    public void TextInit(string dmg, Color color)
    {
        damegeText.enabled = true;
        damegeText.text = dmg; //テキストをダメージ数値に
        damegeText.color = color;
        showTime = 1f; //ついでに1秒にしとく
    }
}
