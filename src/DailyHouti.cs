/*
 * Grants a daily Isi reward and an idle bonus when the game starts and each time the app resumes,
 * and saves the time when it pauses. Bonus compares the saved day and exit time with now, opens
 * the matching windows, then stamps the current time. Houti turns the seconds spent away into
 * money, scaled by upgrades and boss level. That money is kept as a value plus a count of dropped
 * digits.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DailyHouti : MonoBehaviour
{
    [SerializeField]
    private VariableBase varBase;

    [SerializeField]
    private Main main;

    [SerializeField]
    private Tweet tweet;

    [SerializeField]
    private GameObject houtiWindow; //放置ボーナス

    [SerializeField]
    private GameObject dailyWindow; //デイリー

    [SerializeField]
    private GameObject iosButton;

    [SerializeField]
    private GameObject androidButton;

    [SerializeField]
    private Text bonusText;

    private long exitTime;
    private long houtiTime;
    private int money;          //取得金額
    private int moneyKeta;      //取得金額桁
    private int houtiRate;      //割合
    private DateTime day;
    private float bonus;        //ボーナス

    void Start()
    {
        Bonus();
    }

    void OnApplicationPause (bool pauseStatus)
    {
        if (pauseStatus)
        {
            varBase.SaveTime();
            varBase.Save();
        }
        else
        {
            Bonus();
        }
    }

    private void Bonus()
    {
        day = DateTime.Parse(varBase.LoadDay());

        exitTime = varBase.LoadTime();
        // DateTime ticks are 100-nanosecond units, so dividing by 10,000,000 gives whole seconds
        // since the saved exit time.
        houtiTime = ((DateTime.Now.Ticks - exitTime) / 10000000);

        // Fires when the saved day lies at least 24 hours before now; the 5 Isi are saved at once
        // and SaveDay is called.
        if (day + TimeSpan.FromDays(1) <= DateTime.Now)
        {
            dailyWindow.SetActive(true);
            varBase.Isi += 5;
            varBase.SaveOption("Isi", varBase.Isi);
            varBase.SaveDay();
        }

        // The idle bonus needs at least 600 seconds (10 minutes) away.
        if (houtiTime >= 600)
        {
            houtiWindow.SetActive(true);
            iosButton.SetActive(false);
            androidButton.SetActive(true);
            Houti();
        }
        // The exit time is re-stamped on every check, so a later resume measures time away from
        // this point.
        varBase.SaveTime();
    }

    private void Houti()
    {
        // One rate unit per 4 minutes away, capped at 1440 minutes; e.g. 7,200 s is 120 minutes,
        // giving 30, and anything over 24 hours gives 360.
        houtiRate = Mathf.Min((int)(houtiTime / 60), 1440) / 4;
        bonus = 1 + varBase.bonus * 0.02f + main.playerGatyas[2].lv * 0.1f + main.playerGatyas[3].lv * 0.1f;
        // With no upgrades bonus is 1, so money starts at 10 per rate unit; bonus 1.3 gives
        // ceil(13) = 13 per unit.
        money = (int)Mathf.Ceil(10 * bonus) * houtiRate;
        moneyKeta = 0;
        for (int a = 0; a < varBase.BossLevel - 1; a++)
        {
            // Each boss level above 1 multiplies money by a factor easing from 5.71 toward 2.09 as
            // a nears 100, then staying at 2.09 since SmoothStep clamps; reaching 100,000,000
            // divides by 10 and moneyKeta counts the dropped digit.
            money = (int)(money * Mathf.SmoothStep(5.71f, 2.09f, a / 100f));
            if (money >= 100000000)
            {
                money /= 10;
                ++moneyKeta;
            }
        }
        bonusText.text = varBase.SetKeta(money, moneyKeta);
        varBase.AddMoney(money, moneyKeta);
    }

    public void DailyButton()
    {
        dailyWindow.SetActive(false);
    }

    public void HoutiButton(bool isTweet)
    {
        houtiWindow.SetActive(false);

        // The tweet choice runs Houti a second time, adding the idle bonus again, before posting.
        if (isTweet)
        {
            Houti();
            tweet.TweetButton();
        }
    }
}
