/*
 * Drives the game loop: it initialises saved variables and every character in Awake, starts them
 * and two endless coroutines in Start, and forwards Update and FixedUpdate to each character. One
 * coroutine ticks skill timers and drains power every second; the other saves every minute.
 * BossStart and the Result coroutine move gameMode from 0 to 1, then 2, and back to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Main : MonoBehaviour
{
    // 保存、日付系
    public VariableBase varBase;

    // リザルト画面
    [SerializeField] GameObject resultWindow;
    [SerializeField] Text resultText;
    [SerializeField] Text descriptionText;

    // プレイヤー系
    public Player[] players;
    public TapAttack tapAttack;
    public PlayerGatya[] playerGatyas;
    public GameObject bullet;
    public Transform bulletBase;

    // 敵
    public Enemy enemy;
    public Boss boss;

    //スキル
    [SerializeField] GameObject[] skillImage;
    [SerializeField] TMPro.TextMeshProUGUI powerText;
    [SerializeField] Slider powerSlider;

    private void Awake()
    {
        // VarBaseInit runs ahead of every PlayerInit, and each init receives its array index.
        varBase.VarBaseInit();
        for(int i = 0; i < players.Length; i++)
        {
            players[i].PlayerInit(i);
        }
        tapAttack.PlayerInit();
        for(int i = 0; i < playerGatyas.Length; i++)
        {
            playerGatyas[i].PlayerInit(i);
        }
    }

    private void Start()
    {
        for(int i = 0; i < players.Length; i++)
        {
            players[i].PlayerStart();
        }
        tapAttack.PlayerStart();
        for (int i = 0; i < playerGatyas.Length; i++)
        {
            playerGatyas[i].PlayerStart();
        }
        UpdatePower();
        StartCoroutine(SkillUpdate());
        StartCoroutine(SaveUpdate());
    }

    private void Update()
    {
        // tapAttack gets no per-frame call, only the FixedUpdate one.
        for (int i = 0; i < players.Length; i++)
        {
            players[i].PlayerUpdate();
        }

        for (int i = 0; i < playerGatyas.Length; i++)
        {
            playerGatyas[i].GatyaUpdate();
        }
    }

    private void FixedUpdate()
    {
        for (int i = 0; i < players.Length; i++)
        {
            players[i].PlayerFixedUpdate();
        }
        tapAttack.PlayerFixedUpdate();

        for (int i = 0; i < playerGatyas.Length; i++)
        {
            playerGatyas[i].GatyaFixedUpdate();
        }
    }

    public void UpdatePower()
    {
        powerText.text = "+" + varBase.power + "%";
        powerSlider.value = varBase.power;
    }

    public void SkillStart(int num)
    {
        // Duration is 30 seconds plus one per level of playerGatyas[5] up to 10, plus 0.1 per
        // level above 10, truncated: level 25 gives 30 + 10 + 1.5, stored as 41.
        varBase.skillTime[num] = (int)(30 + Mathf.Min(playerGatyas[5].lv, 10) + Mathf.Max((playerGatyas[5].lv - 10) * 0.1f, 0));
        skillImage[num].SetActive(true);
    }
    private IEnumerator SkillUpdate()
    {
        WaitForSeconds wait = new WaitForSeconds(1);
        while (true)
        {
            yield return wait;
            // skillImage must be at least as long as skillTime. An image is hidden only on a tick
            // when its timer is already 0, so it stays up one second after the count reaches 0.
            for (int i = 0; i < varBase.skillTime.Length; i++)
            {
                if (varBase.skillTime[i] > 0)
                {
                    varBase.skillTime[i]--;
                }
                else
                {
                    skillImage[i].SetActive(false);
                }
            }
            // Power drops by one per second and stops at 0.
            if (varBase.power > 0)
                varBase.power--;
            UpdatePower();
        }
    }

    public void BossStart()
    {
        varBase.gameMode = 1;
        varBase.PlayBGM(true);
        enemy.MoveUp();
    }

    /// <summary>
    /// Must be run with StartCoroutine; gameMode 2 holds while the result shows for one second,
    /// then it returns to 0 and the enemy is reinitialised.
    /// </summary>
    public IEnumerator Result(bool isWin)
    {
        varBase.gameMode = 2;
        boss.MoveUp();
        resultWindow.SetActive(true);
        if (isWin)
        {
            resultText.text = "勝利";
            resultText.color = Color.red;
            descriptionText.fontSize = 40;
            descriptionText.text = "敵が強化されます";
        }
        else
        {
            resultText.text = "敗北";
            resultText.color = Color.blue;
            // UnityEngine is written out because System.Random is also in scope; Range(0, 2)
            // yields 0 or 1, so each loss message has even odds.
            if(UnityEngine.Random.Range(0, 2) == 0)
            {
                descriptionText.fontSize = 30;
                descriptionText.text = "パワーが＋0％になります";
            }
            else
            {
                descriptionText.fontSize = 25;
                descriptionText.text = "進めなくなったら設定の\n強くてニューゲームをしよう";
            }
        }
        // Saving happens before the wait, so the result is stored even if the coroutine stops
        // during it.
        varBase.Save();

        yield return new WaitForSeconds(1);
        varBase.gameMode = 0;
        varBase.PlayBGM(false);
        enemy.EnemyStatusInit(true);
        resultWindow.SetActive(false);
    }

    IEnumerator SaveUpdate()
    {
        // One WaitForSeconds is reused for every minute-long wait.
        WaitForSeconds wait = new WaitForSeconds(60f);
        while (true)
        {
            yield return wait;
            varBase.Save();
        }
    }
}
