using UnityEngine;

/// <summary>
/// One of the 60 characters, driven by Main. Level, next level's cost and attack are kept as mantissa
/// and digit count; an unlocked character shoots at the current target once a second.
/// </summary>
public class Player : MonoBehaviour
{
    [SerializeField]
    protected Main main;                // Mainスクリプトを紐づける用
    [SerializeField]
    protected CharaName charaName;      // 名前
    [SerializeField]
    protected Achievement achievement;  // 実績

    public int lv;                      // レベル
    public int kaihouFlag;              // 解放済みなら1
    public int itemLv;                  // スペカのレベル（1レベルごとに攻撃力20%上昇）
    public int skinFlag;                // スキンを持っていれば1
    public int spriteNum;               // 見た目（スキン）の番号
    public string playerName;           // 表示名（スキンで変わる）
    public int allAtk;                  // 攻撃力
    public int atkKeta;                 // 攻撃力の桁
    public string atkString;
    public int money;                   // 次のレベルの値段
    public int moneyKeta;               // 値段の桁
    public string moneyString;

    protected int index;                // 何体目か
    Bullet bullet;                      // 弾
    SpriteRenderer shotSprite;          // 弾の見た目
    float shotTime;                     // 発射までの時間

    protected virtual string Key => "Player" + index;
    // The first character and the tap attack start at level 1, every other one locked at 0.
    protected virtual int FirstLv => index == 0 ? 1 : 0;
    protected virtual int BulletType => 0;

    // Awakeで保存値を読み込む（攻撃力はゆっくりのレベルが揃うPlayerStartで計算）
    public void PlayerInit(int i)
    {
        index = i;
        lv = main.varBase.LoadOption(Key + "Lv", FirstLv);
        itemLv = main.varBase.LoadOption(Key + "ItemLv", 0);
        skinFlag = main.varBase.LoadOption(Key + "SkinFlag", lv > 0 ? 1 : 0);
        spriteNum = main.varBase.LoadOption(Key + "Skin", i);
        playerName = charaName.playerName[spriteNum];
    }

    public virtual void PlayerStart()
    {
        StatusInit();
        bullet = NewBullet();
        shotSprite = bullet.GetComponent<SpriteRenderer>();
    }

    // 弾をmain.bulletから作り、この位置から撃てるようにする
    protected Bullet NewBullet()
    {
        Bullet shot = Instantiate(main.bullet, main.bulletBase).GetComponent<Bullet>();
        shot.BulletStart(transform.position, BulletType, index, spriteNum);
        return shot;
    }

    public void PlayerUpdate()
    {
        if (kaihouFlag == 1)
        {
            shotTime += Time.deltaTime;
            if (shotTime >= 1f)
            {
                shotTime = 0;
                bullet.BulletInit();
                shotSprite.enabled = main.varBase.showShot == 1;
            }
        }
    }

    public virtual void PlayerFixedUpdate()
    {
        bullet.BulletFixedUpdate();
    }

    // レベルから値段と攻撃力を計算し直す
    public virtual void StatusInit()
    {
        kaihouFlag = lv > 0 ? 1 : 0;
        // The first level costs 10, four times more for each later character.
        money = 10;
        moneyKeta = 0;
        Grow(ref money, ref moneyKeta, System.Math.Pow(4, index));
        for (int i = 0; i < lv; i++)
        {
            Grow(ref money, ref moneyKeta, CostRate(i));
        }
        ItemAtk();
        UpdateText();
    }

    // 攻撃力（スペカ1レベルで+20%、ゆっくり1の1レベルで+1%）
    public void ItemAtk()
    {
        // 10 per level for the first character, three times more for each later one.
        allAtk = 10;
        atkKeta = 0;
        Grow(ref allAtk, ref atkKeta, System.Math.Pow(3, index) * lv * (1 + itemLv * 0.2) * (1 + main.playerGatyas[1].lv * 0.01) * AtkRate());
    }

    // Each level raises the cost by a factor easing from 1.2 to 1.07 over the first 100 levels.
    static float CostRate(int level)
    {
        return Mathf.SmoothStep(1.2f, 1.07f, level / 100f);
    }

    protected virtual double AtkRate()
    {
        return 1;
    }

    public void UpdateText()
    {
        atkString = main.varBase.SetKeta(allAtk, atkKeta);
        moneyString = main.varBase.SetKeta(money, moneyKeta);
    }

    /// <summary>
    /// isMax is true inside a repeated purchase: the attack and texts wait for PlayerSave.
    /// </summary>
    public void LevelUp(bool isMax)
    {
        Grow(ref money, ref moneyKeta, CostRate(lv));
        ++lv;
        // 初めてのレベルで解放、スキンも手に入る
        if (kaihouFlag == 0)
        {
            kaihouFlag = 1;
            if (skinFlag == 0)
            {
                skinFlag = 1;
                int skins = 0;
                for (int i = 0; i < main.players.Length; i++)
                {
                    skins += main.players[i].skinFlag;
                }
                achievement.SkinAchievement(skins);
            }
        }
        if (!isMax)
        {
            ItemAtk();
            UpdateText();
        }
    }

    public void ItemLvUp(int num)
    {
        itemLv += num;
        main.varBase.SaveOption(Key + "ItemLv", itemLv);
        ItemAtk();
        UpdateText();
    }

    // 強くてニューゲーム
    public void LvReset(int num)
    {
        lv = num;
        PlayerSave();
    }

    public virtual void PlayerSave()
    {
        main.varBase.SaveOption(Key + "Lv", lv);
        main.varBase.SaveOption(Key + "SkinFlag", skinFlag);
        main.varBase.SaveOption(Key + "Skin", spriteNum);
        StatusInit();
    }

    // 見た目と名前だけ変わる
    public void ChangeSkin(int skin)
    {
        spriteNum = skin;
        playerName = charaName.playerName[skin];
        main.varBase.SaveOption(Key + "Skin", spriteNum);
    }

    /// <summary>
    /// Multiplies a mantissa and digit count, moving digits into the count so the mantissa stays
    /// below 100,000,000. Zero keeps no digit count.
    /// </summary>
    protected static void Grow(ref int num, ref int keta, double rate)
    {
        double tmp = num * rate;
        while (tmp >= 100000000)
        {
            tmp /= 10;
            ++keta;
        }
        num = (int)tmp;
        keta = num == 0 ? 0 : keta;
    }
}
