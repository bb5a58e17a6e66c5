using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The normal enemy, three kinds a level. Now and then a strong one comes with five times the HP and
/// twice the money; helper 6 raises its rate. A kill pays money and brings the next enemy.
/// </summary>
public class Enemy : MonoBehaviour
{
    [SerializeField]
    Main main;                      // Mainスクリプトを紐づける用
    [SerializeField]
    VariableBase varBase;           // VariableBaseスクリプトを紐づける用
    [SerializeField]
    DamegeTextMain damegeText;      // DamegeTextMainスクリプトを紐づける用
    [SerializeField]
    Achievement achievement;        // Achievementスクリプトを紐づける用

    [SerializeField]
    Rigidbody2D enemyBody;          // 敵のRigidbody2Dを紐づける用
    Vector2 startPos;               // 敵の初期位置

    [SerializeField]
    Slider hpSlider;                // HPSliderを紐づける用

    [SerializeField]
    SpriteRenderer enemySprite;     // 敵のスプライトを紐づける用

    int hp;                         // 敵のHP
    int hpKeta;                     // 敵のHPの桁数
    int money;                      // 敵を倒した時に得られるお金
    int moneyKeta;                  // 敵を倒した時に得られるお金の桁数
    int tmpDmg;                     // テンポラリダメージ
    int tmpDmgKeta;                 // テンポラリダメージの桁数
    bool isStrong;                  // 強化個体か

    void Start()
    {
        startPos = enemyBody.position;
        EnemyStatusInit(true);
    }

    // 敵がダメージを受けた時（ボスと同じ計算）
    public void EnemyDamege(int dmg, int dmgKeta)
    {
        tmpDmg = dmg;
        tmpDmgKeta = dmgKeta;
        if (varBase.skillTime[0] > 0)
        {
            tmpDmg = (int)(tmpDmg * 1.5f);
        }
        if (varBase.power > 0)
        {
            tmpDmg += (int)(tmpDmg * (varBase.power * 0.01f));
        }
        if (tmpDmg >= 100000000)
        {
            tmpDmg /= 10;
            tmpDmgKeta += 1;
        }
        if (varBase.showDamege == 1)
        {
            damegeText.ShowDamegeText(varBase.SetKeta(tmpDmg, tmpDmgKeta), enemyBody.position, Color.white);
        }
        if (tmpDmgKeta > hpKeta)
        {
            hp = 0;
        }
        else if (hpKeta - tmpDmgKeta <= 8)
        {
            for (int i = 0; i < hpKeta - tmpDmgKeta; ++i)
            {
                tmpDmg /= 10;
            }
            hp -= tmpDmg;
        }
        hpSlider.value = hp;
        if (hp <= 0)
        {
            EnemyDeath();
        }
    }

    /// <summary>
    /// isNew brings a new enemy: kind, HP and place. Without it only the money, which the bonuses
    /// change, is worked out again.
    /// </summary>
    public void EnemyStatusInit(bool isNew)
    {
        if (isNew)
        {
            // 5% の出現率がゆっくり6の効果の分だけ上がる
            int gatyaLv = main.playerGatyas[6].lv;
            isStrong = Random.Range(0, 100) < 5 * (1 + (Mathf.Min(gatyaLv * 10, 100) + Mathf.Max((gatyaLv - 10) * 0.2f, 0)) / 100f);
            enemySprite.sprite = varBase.charaAtlas.GetSprite("mon" + ((varBase.BossLevel - 1) * 3 + Random.Range(0, 3)));

            // HP grows per level like the boss's, from 10 (level 1 gives 60).
            hp = isStrong ? 50 : 10;
            GrowPerLevel(ref hp, ref hpKeta, 6f, 2.1f);
            hpSlider.maxValue = hp;
            hpSlider.value = hp;
            enemyBody.transform.position = startPos;
        }

        // Base money is 5 (10 when strong) plus the boss's bonuses, grown per level like the boss's.
        money = (int)Mathf.Ceil((isStrong ? 10 : 5) * (1.0f + varBase.bonus * 0.02f + (main.playerGatyas[2].lv * 0.1f)));
        GrowPerLevel(ref money, ref moneyKeta, 5.71f, 2.09f);
    }

    // レベルの数だけ掛ける（倍率は最初の100レベルでfromからtoへ）、1億以上は桁へ
    void GrowPerLevel(ref int num, ref int keta, float from, float to)
    {
        keta = 0;
        for (int i = 0; i < varBase.BossLevel; ++i)
        {
            num = (int)(num * Mathf.SmoothStep(from, to, i / 100.0f));
            if (num >= 100000000)
            {
                num /= 10;
                ++keta;
            }
        }
    }

    void EnemyDeath()
    {
        // スキル2でお金1.5倍
        if (varBase.skillTime[2] > 0)
        {
            money = (int)(money * 1.5f);
            if (money >= 100000000)
            {
                money /= 10;
                moneyKeta++;
            }
        }
        varBase.AddMoney(money, moneyKeta);
        ++varBase.enemyToubatsu;
        varBase.SaveOption("EnemyToubatsu", varBase.enemyToubatsu);
        achievement.EnemyAchievement(varBase.enemyToubatsu);
        EnemyStatusInit(true);
    }

    public void LevelReset()
    {
        EnemyStatusInit(true);
    }

    // ボス戦の間は画面の外へ
    public void MoveUp()
    {
        enemyBody.transform.position = new Vector2(startPos.x, startPos.y + 10);
    }
}
