using UnityEngine;

/// <summary>
/// One of the 7 helpers from the gacha; the other scripts read its effect from lv. From Lv 1 it shoots
/// like a character, with the tap attack's attack times its level.
/// </summary>
public class PlayerGatya : Player
{
    protected override string Key => "Gatya" + index;
    protected override int FirstLv => 0;
    protected override int BulletType => 2;

    public void GatyaUpdate()
    {
        PlayerUpdate();
    }

    public void GatyaFixedUpdate()
    {
        PlayerFixedUpdate();
    }

    public override void StatusInit()
    {
        kaihouFlag = lv > 0 ? 1 : 0;
        allAtk = main.tapAttack.allAtk;
        atkKeta = main.tapAttack.atkKeta;
        Grow(ref allAtk, ref atkKeta, lv);
        UpdateText();
    }

    public override void PlayerSave()
    {
        main.varBase.SaveOption(Key + "Lv", lv);
        StatusInit();
    }
}
