/*
 * Drives one projectile that is reused rather than destroyed. BulletStart must run first: it
 * caches Main, its own components and the Enemy and Boss bodies, then parks the bullet hidden at
 * its home position. BulletInit, or TapPos after moving home, aims it at the Enemy or Boss by
 * gameMode and starts it, and BulletFixedUpdate, called from outside, moves it. A trigger hit
 * reads attack values from Main by type and num, passes them to EnemyDamege, and Stop hides it and
 * sends it home.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
    Main main;                  // Mainスクリプトを紐づける用 

    Rigidbody2D enemyrb;        // 敵のRigidbodyを紐づける用 
    Rigidbody2D bossrb;         // ボスのRigidbodyを紐づける用
    Rigidbody2D rb;             // 弾のRigidbodyを紐づける用
    SpriteRenderer shotSprite;  // 弾の画像を紐づける用
    BoxCollider2D boxCollider;  // 弾の当たり判定を紐づける用

    Vector2 targetPos;          // 到着位置（敵の位置）
    Vector2 startPos;           // 初期位置
    Vector2 moveSpeed;          // 速度

    int type;                   // 弾の種類（0で味方、1でタップで発射、2でガチャで発射）
    int num;                    // 弾の番号
    int atk;                    // 攻撃力
    int atkKeta;                // 攻撃力の桁
    bool moveFlag;              // 移動開始フラグ

    // 初期化処理
    public void BulletStart(Vector2 pos, int type, int num, int spriteNum)
    {
        // スクリプトの取得
        main = GameObject.FindWithTag("Script").GetComponent<Main>();
        // 番号の付与
        this.type = type;
        this.num = num;

        // Rigidbodyのコンポネント取得
        rb = GetComponent<Rigidbody2D>();
        // 見た目のコンポネント取得
        shotSprite = GetComponent<SpriteRenderer>();
        // num below 22 selects sprites with the "Shot_" prefix, others "Shot".
        shotSprite.sprite = main.varBase.charaAtlas.GetSprite((num < 22 ? "Shot_" : "Shot") + spriteNum);

        // 当たり判定のコンポネント取得
        boxCollider = GetComponent<BoxCollider2D>();
        // 敵のRigidbody2Dを取得
        enemyrb = GameObject.FindWithTag("Enemy").GetComponent<Rigidbody2D>();
        // ボスのRigidbody2Dを取得
        bossrb = GameObject.FindWithTag("Boss").GetComponent<Rigidbody2D>();

        // 弾の初期位置を取得
        startPos = pos;
        // 弾を初期位置へ
        rb.transform.position = pos;

        // 弾を停止
        Stop();
    }

    // 弾の発射位置を任意の場所へ
    public void TapPos(Vector2 pos)
    {
        // Moving the home position makes later Stop calls return here.
        startPos = pos;
        rb.transform.position = pos;
        BulletInit();
    }

    // 弾の初期化処理
    public void BulletInit()
    {
        // 弾画像を有効化
        shotSprite.enabled = true;
        // 当たり判定を有効化
        boxCollider.enabled = true;

        // 目標位置を敵の位置とする
        // 敵の位置
        targetPos = main.varBase.gameMode == 0 ? enemyrb.position : bossrb.position;
        // x軸の移動方向
        moveSpeed.x = targetPos.x - rb.position.x;
        // y軸の移動方向
        moveSpeed.y = targetPos.y - 0.75f - rb.position.y;
        // 弾の向きを移動方向に合わせる
        transform.rotation = Quaternion.Euler(0, 0, -Mathf.Atan2(moveSpeed.x, moveSpeed.y) * Mathf.Rad2Deg);

        // 弾の目標位置が決まってから移動開始
        moveFlag = true;
    }

    // フレーム処理
    public void BulletFixedUpdate()
    {
        // 移動フラグが有効な時
        if (moveFlag)
        {
            // 座標を動かす
            rb.position += moveSpeed * Time.deltaTime;
            
            // 画面外かどうかで場合分け
            if (rb.position.x > 2.8f || rb.position.x < -2.8f || rb.position.y > 4.5f || rb.position.y < -3.7f )
            {
                // 弾を停止させる処理
                Stop();
            }
        }
    }

    // 当たり判定が誰かと重なった時
    void OnTriggerEnter2D(Collider2D c)
    {
        // 重なったのが敵かボスか
        if (c.tag == "Boss" || c.tag == "Enemy")
        {
            // 攻撃力の取得
            atk = type == 0 ? main.players[num].allAtk : type == 1 ? main.tapAttack.allAtk : main.playerGatyas[num].allAtk;
            // type 0 reads players[num], 1 reads tapAttack and ignores num, anything else reads
            // playerGatyas[num].
            atkKeta = type == 0 ? main.players[num].atkKeta : type == 1 ? main.tapAttack.atkKeta : main.playerGatyas[num].atkKeta;

            // 敵に対してダメージが入る処理
            if (c.tag == "Enemy")
                c.GetComponent<Enemy>().EnemyDamege(atk, atkKeta);
            else
                c.GetComponent<Boss>().EnemyDamege(atk, atkKeta);

            // 弾を停止させる処理
            Stop();
        }
    }

    // 弾を停止する処理
    void Stop()
    {
        // 弾を非表示にする
        shotSprite.enabled = false;
        // 当たり判定を無効化する
        boxCollider.enabled = false;
        // 移動を停止させる
        moveFlag = false;
        // 初期位置へ戻す
        rb.transform.position = startPos;
    }
}
