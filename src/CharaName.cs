using UnityEngine;

/// <summary>
/// The names the lists show. The real names were set in the scene, which is not in the repository, so
/// these are plain placeholders.
/// </summary>
public class CharaName : MonoBehaviour
{
    public string[] playerName = Names("キャラ", 60);
    public string[] skillName = Names("スペカ", 61, "タップ攻撃");    // 0はタップ攻撃
    public string[] GatyaName = Names("ゆっくり", 7);
    public string[] bossName = Names("ボス", 200);
    public string[] monsName = Names("モンスター", 150);
    public string[] bgmName = Names("BGM", 2);                      // Sound/bgm1から

    static string[] Names(string name, int count, string first = null)
    {
        string[] names = new string[count];
        for (int i = 0; i < count; i++)
        {
            names[i] = first == null ? name + (i + 1) : i == 0 ? first : name + i;
        }
        return names;
    }
}
