/*
 * Holds the game's saved progress and settings, loads them from an ES3File, keeps the money, level
 * and isi text in step, and picks and plays background music. VarBaseInit must run first, because
 * it creates the file that every Load and Save method uses and then loads each value with a
 * default. Money is an eight-digit mantissa plus a count of implied trailing zeros. AddMoney and
 * SubMoney align the two exponents before changing it, and SetKeta turns the pair into text with
 * unit labels. Values written with SaveOption reach storage when Save syncs the file, which also
 * happens on quit.
 */
using UnityEngine;
using TMPro;
using UnityEngine.U2D;

public class VariableBase : MonoBehaviour
{
    ES3File es3File;
    [SerializeField]
    TextMeshProUGUI moneyText;
    [SerializeField]
    TextMeshProUGUI levelText;
    [SerializeField]
    TextMeshProUGUI isiText;
    public SpriteAtlas charaAtlas;
    [SerializeField]
    AudioSource audioSource;
    public int volume;
    AudioClip BGM1;
    AudioClip BGM2;
    /// <summary>
    /// PlayBGM plays the normal clip only when this is 0 and the boss clip only when it is 1.
    /// </summary>
    public int gameMode = 0;      
    int bossLevel;

    //設定
    public int renzokuBoss;
    public int bonus;
    public int showDamege;
    public int showShot;
    public int bgmNum;
    public int bossBgmNum;

    /// <summary>
    /// Three entries, zeroed by VarBaseInit and never read from the save file.
    /// </summary>
    public int[] skillTime = new int[3];

    public int maxLevel;
    public int power =0;
    /// <summary>
    /// The value is money × 10^moneyKeta, and AddMoney keeps money below 100,000000.
    /// </summary>
    public int money = 0;
    public int moneyKeta = 0;
    int tmpMoney = 0;
    int isi = 0;
    public int enemyToubatsu = 0;
    public int bossToubatsu = 0;
    public int resetNum = 0;
    public int koukokuNum = 0;
    public int skinNum = 0;
    /// <summary>
    /// Scratch values for SetKeta, AddMoney and SubMoney; they carry nothing from one call to the
    /// next.
    /// </summary>
    string tmpString;
    int tmpKeta;

    /// <summary>
    /// Index i labels the i-th four-digit group: 0 is blank, 1 is 万, and so on up to 極 at 12.
    /// Indices 13 to 38 use single letters, and past the end SetKeta builds two-letter labels from
    /// eijiKeta.
    /// </summary>
    readonly string[] keta = new string[]{ "", "万", "億", "兆", "京", "垓", "秭", "穣", "溝", "澗","正","載","極"
        ,"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u","v","w","x","y","z"};
    readonly string[] eijiKeta = new string[] { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };

    public int BossLevel
    {
        get
        {
            return bossLevel;
        }

        set
        {
            bossLevel = value;
            levelText.text = string.Empty + bossLevel;
        }
    }

    public int Isi
    {
        get
        {
            return isi;
        }

        set
        {
            isi = value;
            isiText.text = "" + isi ;
        }
    }

    public void VarBaseInit()
    {
        es3File = new ES3File("Save.es3");
        gameMode = 0;
        power = 0;
        for (int i = 0; i < skillTime.Length; i++)
        {
            skillTime[i] = 0;
        }
        // Isi and BossLevel go through their properties so their text refreshes. Money goes
        // straight to the field, so its text is set by hand just after.
        Isi = LoadOption("Isi",0);
        money = LoadOption("Money", 0);
        moneyKeta = LoadOption("MoneyKeta", 0);
        moneyText.text = SetKeta(money, moneyKeta);
        BossLevel = LoadOption("BossLevel",1);
        maxLevel = LoadOption("MaxLevel",1);
        volume = LoadOption("Volume",50);
        // Volume is stored from 0 to 100; the default of 50 gives an AudioSource volume of 0.5.
        audioSource.volume = volume / 100f;
        renzokuBoss = LoadOption("RenzokuBoss",0);
        bonus = LoadOption("Bonus",0);
        showDamege = LoadOption("ShowDamege", 1);
        showShot = LoadOption("ShowShot", 1);
        bgmNum = LoadOption("BGM",0);
        bossBgmNum = LoadOption("BossBGM",1);
        // Must come after the two BGM indices above are loaded, since the clip paths are built
        // from them.
        LoadBGM();
        enemyToubatsu = LoadOption("EnemyToubatsu",0);
        bossToubatsu = LoadOption("BossToubatsu",0);
        resetNum = LoadOption("ResetNum",0);
        koukokuNum = LoadOption("KoukokuNum",1);
    }


    /// <summary>
    /// Changes only the field and the live audio level; the stored Volume option is not written
    /// here.
    /// </summary>
    public void ChangeVolume(int num)
    {
        volume = num;
        audioSource.volume = volume / 100f;
    }

    private void LoadBGM()
    {
        // The indices start at zero and the file names at one, so bgmNum 0 loads Sound/bgm1 and
        // the boss default of 1 loads Sound/bgm2.
        BGM1 = Resources.Load<AudioClip>("Sound/bgm" + (bgmNum + 1));
        BGM2 = Resources.Load<AudioClip>("Sound/bgm" + (bossBgmNum + 1));
        PlayBGM(false);
    }

    public void ChangeBGM(bool isBoss)
    {
        if (!isBoss)
        {   
            BGM1 = Resources.Load<AudioClip>("Sound/bgm" + (bgmNum + 1));

        }
        else
        {
            BGM2 = Resources.Load<AudioClip>("Sound/bgm" + (bossBgmNum + 1));
        }
        PlayBGM(isBoss);
    }

    public void PlayBGM(bool isBoss)
    {
        // A clip plays only when its kind matches gameMode; otherwise audioSource is left alone.
        // So ChangeBGM(true) in mode 0 loads the boss clip without switching to it.
        if(!isBoss && gameMode == 0)
        {
            audioSource.clip = BGM1;
            audioSource.Play();
        }
        else if(isBoss && gameMode == 1)
        {
            audioSource.clip = BGM2;
            audioSource.Play();
        }
    }

    public void SaveOption(string optionname, int num)
    {
        es3File.Save<int>(optionname, num);
    }

    /// <summary>
    /// num is the value returned when the key has never been saved.
    /// </summary>
    public int LoadOption(string optionName,int num)
    {
        return es3File.Load<int>(optionName, num);
    }

    public long LoadTime()
    {
        // With no saved value it returns the current ticks, so the gap from now is about zero.
        return es3File.Load<long>("HoutiTime",System.DateTime.Now.Ticks);
    }

    public void SaveTime()
    {
        es3File.Save<long>("HoutiTime",System.DateTime.Now.Ticks);
    }

    public string LoadDay()
    {
        // The default is two days before today, so a first run reads a date that differs from
        // today's. Both dates use DateTime's default string form, which follows the current
        // culture.
        return es3File.Load<string>("Day", "" + (System.DateTime.Today - System.TimeSpan.FromDays(2)));
    }

    public void SaveDay()
    {
        es3File.Save<string>("Day", "" + System.DateTime.Today);
    }

    /// <summary>
    /// num is a mantissa and ketanum counts the zeros implied after it. With a large ketanum the
    /// eight shown digits move up the unit table: 12345678 with ketanum 8 gives 1234兆5678億.
    /// </summary>
    public string SetKeta(int num,int ketanum)
    {
        tmpString = num.ToString();
        tmpKeta = tmpString.Length + ketanum;
        // A mantissa shorter than 8 digits shows its implied zeros up to 8 digits, as its 8-digit
        // form would: 123461 with ketanum 2 gives 1234万6100.
        tmpString = tmpString.PadRight(Mathf.Min(tmpKeta, 8), '0');
        if (tmpKeta > 4)
        {
            // Labels only the top two four-digit groups, lower one first, so the earlier insert
            // never shifts the later position. 12345678 with ketanum 1 gives 1億2345万678; digits
            // implied by ketanum past the 8th are not printed.
            for (int i = (tmpKeta - 1) / 4 - 1; i <= (tmpKeta - 1) / 4; i++)
            {
                // Past the 39-entry keta table the label is two letters: i of 39 gives aa, 40
                // gives ab and 65 gives ba.
                tmpString = i < keta.Length ? tmpString.Insert(tmpKeta - i * 4, keta[i]) : tmpString.Insert(tmpKeta - i * 4, (eijiKeta[(i - 39) / 26] + eijiKeta[(i - 39) % 26]));
            }
        }
        return tmpString;
     }

    public void MoneySave()
    {
        SaveOption("Money",money);
        SaveOption("MoneyKeta",moneyKeta);
        moneyText.text = SetKeta(money,moneyKeta);
    }

    public void AddMoney(int num,int keta)
    {
        // The incoming amount is more than eight digits larger, so the current money falls below
        // the mantissa's precision and is replaced.
        if (keta - moneyKeta > 8)
        {
            money = num;
            moneyKeta = keta;
        }
        else if(keta > moneyKeta && keta - moneyKeta <= 8)
        {
            // The current mantissa is shifted right by the exponent gap, losing its low digits,
            // then added to num. For example, 5000000 at keta 0 plus 3000000 at keta 2 gives
            // 3050000 at keta 2.
            tmpMoney = money;
            for (int i = 0; i < keta - moneyKeta; i++)
            {
                tmpMoney /= 10;
            }
            moneyKeta = keta;
            money = num;
            money += tmpMoney;
        }
        else if(keta == moneyKeta)
        {
            money += num;
        }
        else if(keta < moneyKeta && moneyKeta - keta <= 8)
        {
            // The smaller amount is shifted down to the current exponent. An amount more than
            // eight digits smaller matches no branch and is dropped.
            tmpMoney = num;
            for (int i = 0; i < moneyKeta - keta; i++)
            {
                tmpMoney /= 10;
            }
            money += tmpMoney;
        }
        // Keeps the mantissa to eight digits: 99999999 plus 1 at the same keta becomes 10000000,
        // with moneyKeta one higher.
        if(money >= 100000000)
        {
            money /= 10;
            moneyKeta++;
        }
        MoneySave();
    }

    /// <summary>
    /// This method does not save or refresh the money text; MoneySave does both.
    /// </summary>
    public void SubMoney(int num,int keta)
    {
        // An amount at a higher exponent than the balance, or more than eight digits lower,
        // matches no branch and subtracts nothing.
        if (moneyKeta > keta && moneyKeta - keta <= 8)
        {
            tmpMoney = num;
            for (int i = 0; i < moneyKeta - keta; i++)
            {
                tmpMoney /= 10;
            }
            money -= tmpMoney;
        }
        else if (moneyKeta == keta)
        {
            money -= num;
        }
        // Moves digits back into the mantissa until it reaches eight digits or moneyKeta reaches
        // 0. For example, 7000000 at keta 3 becomes 70000000 at keta 2.
        if (money < 10000000 && moneyKeta > 0)
        {
            for (int i = moneyKeta; i > 0; i--)
            {
                moneyKeta--;
                money *= 10;
                if (money >= 10000000)
                {
                    break;
                }
            }
        }
    }

    public void Save()
    {
        Debug.Log("Save");
        // Sync writes the file's cached keys to storage, so anything saved with SaveOption
        // persists only once this has run.
        es3File.Sync();
    }
    public void OnApplicationQuit()
    {
        Save();
    }
}
