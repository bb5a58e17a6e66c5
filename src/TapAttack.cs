using UnityEngine;

/// <summary>
/// The tap attack, row 0 of the lists: levels, cost and attack as a character's, plus helper 0's +100%
/// per level. A tap on the field shoots from the tapped point and raises the power gauge by one, to 50.
/// </summary>
public class TapAttack : Player
{
    Bullet[] bullets = new Bullet[10];  // タップの弾
    int count;                          // 次に使う弾

    protected override string Key => "Tap";
    protected override int BulletType => 1;

    public void PlayerInit()
    {
        PlayerInit(0);
        playerName = charaName.skillName[0];
    }

    public override void PlayerStart()
    {
        StatusInit();
        for (int i = 0; i < bullets.Length; i++)
        {
            bullets[i] = NewBullet();
        }
    }

    public override void PlayerFixedUpdate()
    {
        if (Input.GetMouseButtonDown(0))
        {
            count = (count + 1) % bullets.Length;
            bullets[count].TapPos(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            bullets[count].GetComponent<SpriteRenderer>().enabled = main.varBase.showShot == 1;
            // パワーゲージは最大+50%
            main.varBase.power = Mathf.Min(main.varBase.power + 1, 50);
            main.UpdatePower();
        }
        for (int i = 0; i < bullets.Length; i++)
        {
            bullets[i].BulletFixedUpdate();
        }
    }

    protected override double AtkRate()
    {
        return 1 + main.playerGatyas[0].lv;
    }
}
