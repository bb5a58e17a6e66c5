/*
 * Runs the boss enemy: it builds the boss's HP and kill reward from BossLevel, moves the boss down
 * the screen in boss mode, applies bullet damage, and handles the kill. Large numbers are held as
 * an int plus a "Keta" count, where each Keta step means the int was divided by 10 once it reached
 * 100000000. Start caches the home position that MoveUp returns to, so it must run before MoveUp
 * is used. If the boss reaches y -3.7 alive, power is cleared and main.Result(false) runs. A kill
 * pays out, raises the level, reinitializes the boss and reports to Achievement.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss : MonoBehaviour
{
    [SerializeField]
    Main main;                  // Mainスクリプトを紐づける用
    [SerializeField]
    VariableBase varBase;                   // VariableBaseスクリプトを紐づける用
    [SerializeField]
    DamegeTextMain damegeText;     // DamegeTextMainスクリプトを紐づける用
    [SerializeField]
    Achievement achievement;        // Achievementスクリプトを紐づける用

    [SerializeField]
    Rigidbody2D enemyBody;         // 敵のRigidbody2Dを紐づける用
    Vector2 startPos;               // 敵の初期位置

    [SerializeField]
    Slider hpSlider;            // HPSliderを紐づける用

    [SerializeField]
    SpriteRenderer enemySprite;     // 敵のスプライトを紐づける用

    int lv;                         // 敵の現在のレベル
    int hp;                         // 敵のHP（最大値より大きくなったら画面上はHP100%だがダメージ計算は「hp」で行う）
    int hpKeta;                     // 敵のHPの桁数（9桁以上をint型で処理するため）
    int money;                      // 敵を倒した時に得られるお金
    int moneyKeta;                  // 敵を倒した時に得られるお金の桁数
    int tmpDmg;                     // テンポラリダメージ（一時的なダメージを保存するためのもの）
    int tmpDmgKeta;                 // テンポラリダメージの桁数
    int shotNum;                    // 各弾の発射回数

    // 初期化処理
    void Start()
    {
        // 敵の初期位置
        startPos = enemyBody.position;
        // 敵のレベル、HPなどのステータスの初期化
        EnemyStatusInit();
    }

    // フレーム処理
    void FixedUpdate()
    {
        // ボスモード時、ボスが画面下半分に移動するまで
        if (varBase.gameMode == 1)
        {
            // In FixedUpdate, deltaTime is the fixed step, so the boss falls 0.5 units per second,
            // or 0.25 while skillTime[1] is positive.
            enemyBody.position += Vector2.down * (varBase.skillTime[1] > 0 ? Time.deltaTime / 4 : Time.deltaTime / 2);

            // ボスが画面の下半分に到達した場合
            if (enemyBody.position.y <= -3.7f)
            {
                // 強化が切れる処理
                varBase.power = 0;
                // ボスを真上へ戻す
                MoveUp();
                // Statusに関する変数の初期化
                EnemyStatusInit();
                // リザルト画面呼び出し
                StartCoroutine(main.Result(false));
            }

        }

    }

    // 敵がダメージを受けた時
    public void EnemyDamege(int dmg, int dmgKeta)
    {
        // Hits count only while the boss is between y 4.5 and -3.7, the same band Bullet uses as
        // its screen limits.
        if (enemyBody.position.y <= 4.5f)
        {
            if (enemyBody.position.y >= -3.7f)
            {
                // 受けたダメージをテンポラリに保存
                tmpDmg = dmg;
                tmpDmgKeta = dmgKeta;

                // 状態異常の確認（敵が被ダメージ増加の状態異常にかかっていた場合、ダメージが1.5倍になる）
                if (varBase.skillTime[0] > 0)
                {
                    // The cast truncates, e.g. 7 becomes 10.
                    tmpDmg = (int)(tmpDmg * 1.5f);
                }

                // 強化倍率を考慮
                if (varBase.power > 0)
                {
                    // power is a percentage bonus, e.g. power 20 on 100 damage gives 120.
                    tmpDmg += (int)(tmpDmg * (varBase.power * 0.01f));
                }

                // テンポラリの桁が１億以上になる場合、記録する桁を増やす
                if (tmpDmg >= 100000000)
                {
                    // Only one division is applied, e.g. 150000000 becomes 15000000 with Keta
                    // raised by 1.
                    tmpDmg /= 10;
                    tmpDmgKeta += 1;
                }

                // ダメージ表示を利用するか
                if (varBase.showDamege == 1)
                {
                    // 敵の位置にダメージを表示させる処理
                    damegeText.ShowDamegeText(varBase.SetKeta(tmpDmg, tmpDmgKeta), enemyBody.position, Color.red);
                }

                // 敵のHPが０になるダメージか
                if (tmpDmgKeta > hpKeta)
                {
                    // Damage with more extra digits than the HP kills outright.
                    hp = 0;
                }
                else if (tmpDmgKeta == hpKeta)
                {
                    hp -= tmpDmg;
                }
                else if (hpKeta - tmpDmgKeta <= 8)
                {
                    // Damage is brought to the HP's scale, e.g. hpKeta 3 and tmpDmgKeta 1 divide
                    // it by 100; a gap over 8 digits leaves hp unchanged.
                    for (int i = 0; i < hpKeta - tmpDmgKeta; ++i)
                    {
                        tmpDmg /= 10;
                    }

                    hp -= tmpDmg;
                }

                // HP表示バーの減少
                hpSlider.value = hp;

                // 敵のHPが０になったら死亡処理を行う
                if (hp <= 0)
                {
                    EnemyDeath();
                }
            }
        }
    }

    // 敵のステータスの初期化処理
    public void EnemyStatusInit()
    {
        // ボスの見た目
        enemySprite.sprite = varBase.charaAtlas.GetSprite("image_" + ((varBase.BossLevel - 1) % 200));

        // ボスのＨＰ
        hp = 165;
        // HP starts at 165 and is multiplied once per level by a factor that eases from 6 toward
        // 2.1 over the first 100 levels and stays at 2.1 after, e.g. level 1 gives 990.
        hpKeta = 0;
        for (int i = 0; i < varBase.BossLevel; ++i)
        {
            hp = (int)(hp * Mathf.SmoothStep(6f, 2.1f, i / 100.0f));

            // 万が一の時の破綻処理
            if(hp >= 100000000)
            {
                // hp is under 100000000 before each multiply, so at most 6 times that stays within
                // int, and one division brings it back under.
                hp /= 10;
                ++hpKeta;
            }
        }

        // 倒した時のお金
        money = (int)Mathf.Ceil(27 * (1.0f + varBase.bonus * 0.02f + (main.playerGatyas[2].lv * 0.1f)));
        moneyKeta = 0;
        for (int i = 0; i < varBase.BossLevel; ++i)
        {
            // Same per-level growth as HP with factors 5.71 to 2.09, e.g. 30 at level 1 becomes
            // 171.
            money = (int)(money * Mathf.SmoothStep(5.71f, 2.09f, i / 100.0f));

            // 万が一の時の破綻処理
            if (money >= 100000000)
            {
                money /= 10;
                ++moneyKeta;
            }
        }

        // HPバーの初期化
        hpSlider.maxValue = hp;
        // The bar's range is the scaled HP, matching the scale damage is reduced to.
        hpSlider.value = hp;
    }

    // 敵を倒したときの処理
    void EnemyDeath()
    {
        // 資金獲得量UPの状態異常にかかっている場合、資金を１．５倍にする
        if (varBase.skillTime[2] > 0)
        {
            // The rescale keeps money under 100000000 as in EnemyStatusInit.
            money = (int)(money * 1.5f);
            if(money >= 100000000)
            {
                money /= 10;
                moneyKeta++;
            }
        }

        // 所持金の増加
        varBase.AddMoney(money, moneyKeta);
        // 討伐数の増加
        ++varBase.bossToubatsu;
        // 数値を記録する
        varBase.SaveOption("BossToubatsu", varBase.bossToubatsu);

        // ボスを上に移動
        MoveUp();
        // 連続モードではリザルトを表示しない
        if (varBase.renzokuBoss == 0)
        {
            // リザルト画面呼び出し
            StartCoroutine(main.Result(true));
        }

        // 石が獲得できる処理
        varBase.Isi += (varBase.BossLevel % 10 == 0) ? 5 : (varBase.BossLevel % 5 == 0) ? 2 : 1;
        // 数値を保存する
        varBase.SaveOption("Isi", varBase.Isi);

        // レベルの上昇と数値の保存
        ++varBase.BossLevel;
        // The stone reward above uses the defeated level, e.g. 20 gives 5, 15 gives 2, others 1;
        // the level rises only after.
        varBase.SaveOption("BossLevel", varBase.BossLevel);

        // 最高レベルの更新
        if (varBase.BossLevel > varBase.maxLevel)
        {
            varBase.maxLevel = varBase.BossLevel;
            varBase.SaveOption("MaxLevel", varBase.maxLevel);
        }

        // 次の敵のステータスを初期化
        EnemyStatusInit();

        // 実績の確認
        achievement.BossAchievement(varBase.BossLevel, varBase.bossToubatsu);
    }

    // ボスレベルリセット
    public void LevelReset()
    {
        MoveUp();
        // Rebuilds stats from whatever BossLevel holds.
        EnemyStatusInit();
    }

    // 敵を上に戻す
    public void MoveUp()
    {
        enemyBody.transform.position = startPos;
    }
}
