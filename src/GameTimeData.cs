/*
 * Tracks wall-clock time between sessions to grant offline rewards and to quit when the device
 * clock looks inconsistent. Starting five seconds after Awake, it stamps the current time through
 * XMLManage under the LastTime key every five seconds. On the same schedule it compares real
 * elapsed seconds with the number of checks run. When the app resumes, OffTime_Logic reads the
 * last stamp and turns the gap into whole minutes, capped at 480. It then rolls gold, experience
 * and crystals per minute from hero and helper ranks, applies them, stamps the time again and
 * shows the intro text with the totals.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class GameTimeData : MonoBehaviour
{
    public static GameTimeData instance;

    private string data_Path;
    private string data_Name = "LastTime";
    private string data_Content = "<GameTime><Time>0</Time></GameTime>";

    /// <summary>
    /// time_Over holds the last saved stamp, time_Start the moment rewards are computed, and
    /// time_Check the Awake moment that LastCheck measures from.
    /// </summary>
    private System.DateTime time_Over;
    private System.DateTime time_Start;
    private System.DateTime time_Check;

    private string gameStart_Detail = "【战斗】游戏将会自动进行战斗，点击魔物可以对魔物发动英雄的普通攻击，每秒会自动攻击五次，不触发其他技能或圣物效果\n【离线】离线不会自动战斗，但会根据离线时长获得金币经验和水晶，经验和水晶获得量和英雄等级有关，金币获得量和英雄等级以及佣兵等级有关，离线不会获得圣物，战斗中的血量信息会保留，其他的信息将会重置\n【详情】游戏中的绿色文字皆是按钮，点击后可查看各种详情介绍\n注：离线时间最多保存八个小时\n其他内容请自行探索，更多内容敬请期待";

    void Awake()
    {
        instance = this;
        time_Check = System.DateTime.Now;
        // DataSave uses data_Path, which only DataJudge sets, so DataJudge must have run before
        // the first repeating save.
        InvokeRepeating("DataSave", 5, 5);
        InvokeRepeating("LastCheck", 5, 5);
    }

    /// <summary>
    /// Resuming (pause false) schedules OffTime_Logic 0.2 seconds later; going to the background
    /// does nothing here.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            //切到后台
        }
        else
        {
            //切回来
            Invoke("OffTime_Logic", 0.2f);
        }
    }

    /// <summary>
    /// Seconds LastCheck expects to have passed, adding five per call.
    /// </summary>
    int time_Test;
    void LastCheck()
    {
        time_Test += 5;
        System.DateTime time_Test2 = System.DateTime.Now;
        System.TimeSpan time_sp = new System.TimeSpan(time_Check.Ticks);
        System.TimeSpan time_sp2 = new System.TimeSpan(time_Test2.Ticks);
        // These are real whole seconds since Awake. After four calls time_Test is 20, so a
        // measured 14 seconds (below 15) is treated as the clock moving back, while up to five
        // seconds of lag passes.
        int num = (int)time_sp2.Subtract(time_sp).TotalSeconds;

        // This is a fixed window: a clock earlier than the first moment or later than the second
        // shows a message, and the game quits five seconds later.
        System.DateTime time_online = new System.DateTime(2020, 3, 29, 18, 0, 0);
        System.DateTime time_offline = new System.DateTime(2020, 3, 31, 0, 0, 0);

        if (time_Test2 < time_online)
        {
            //修改系统时间的行为
            UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit", 5f);
        }
        else if (time_Test2 > time_offline)
        {
            //游戏过旧
            UISwitchManage.instance.ShowDetail("检测到版本过旧，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit", 5f);
        }
        else if (num < time_Test - 5)
        {
            //修改系统时间的行为
            UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，请更新至最新版本，如有疑问请及时反馈");
            Invoke("GameQuit", 5f);
        }
    }

    void GameQuit()
    {
        Application.Quit();
    }

    public void OffTime_Logic()
    {
        // DataJudge returns false only when it had to create the file; in that case only the intro
        // text is shown.
        if (DataJudge())
        {
            time_Start = System.DateTime.Now;
            DataRead();

            System.DateTime time_online = new System.DateTime(2020, 3, 27, 16, 30, 0);
            System.DateTime time_offline = new System.DateTime(2020, 3, 30, 0, 0, 0);

            // A resume time earlier than the last stamp counts as a clock change. None of these
            // branches returns, so the reward code below still runs after scheduling the quit.
            if (time_Start < time_Over)
            {
                //修改系统时间的行为
                UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，如有疑问请及时反馈");
                Invoke("GameQuit", 5f);
            }
            else if (time_Start < time_online)
            {
                UISwitchManage.instance.ShowDetail("检测到数据被修改，即将闪退，如有疑问请及时反馈");
                Invoke("GameQuit", 5f);
            }
            else if (time_Start > time_offline)
            {
                //游戏过旧
                UISwitchManage.instance.ShowDetail("检测到版本过旧，即将闪退，请更新至最新版本，如有疑问请及时反馈");
                Invoke("GameQuit", 5f);
            }

            System.TimeSpan time_sp = new System.TimeSpan(time_Over.Ticks);
            System.TimeSpan time_sp2 = new System.TimeSpan(time_Start.Ticks);
            // Whole minutes since the last stamp, truncated; a gap under one minute or a backward
            // clock gives 0 or less, and nothing is granted.
            int interval = (int)time_sp2.Subtract(time_sp).TotalMinutes;
            Debug.Log(interval);

            if (interval > 0)
            {
                float get_gold = 0;
                float get_exp = 0;
                int get_crystal = 0;

                float rank_hero = Hero_PropertyData.instance.Rank;
                // Sum of the five helper ranks, which scales the second gold roll.
                float rank_helper = Helper_JianShengData.instance.Rank + Helper_CiKeData.instance.Rank + Helper_YiShiData.instance.Rank + Helper_YuanSuData.instance.Rank + Helper_HuanShuData.instance.Rank;

                // Offline time is capped at eight hours (480 minutes), and the capped value is
                // also what the message reports.
                if (interval > 480)
                {
                    interval = 480;
                }

                // Each minute rolls gold from hero rank × 5,000–50,000 plus helper sum ×
                // 15,000–150,000, and exp from hero rank × 1,000–10,000. For example, hero rank
                // 10, helpers 0 and 60 minutes give 60 crystals and gold between 3,000,000 and
                // 30,000,000.
                for (int i = 0; i < interval; i++)
                {
                    get_gold += Random.Range(rank_hero * 5000f, rank_hero * 50000f);
                    get_gold += Random.Range(rank_helper * 15000f, rank_helper * 150000f);
                    get_exp += Random.Range(rank_hero * 1000f, rank_hero * 10000f);
                    // Crystals per minute step up by hero rank tier: 1 below 30, 5 below 300, 20
                    // below 3,000, 50 below 30,000, and 100 otherwise.
                    if (rank_hero < 30)
                    {
                        get_crystal += 1;
                    }
                    else if (rank_hero < 300)
                    {
                        get_crystal += 5;
                    }
                    else if (rank_hero < 3000)
                    {
                        get_crystal += 20;
                    }
                    else if (rank_hero < 30000)
                    {
                        get_crystal += 50;
                    }
                    else
                    {
                        get_crystal += 100;
                    }
                }

                get_gold = Mathf.Round(get_gold);
                get_exp = Mathf.Round(get_exp);

                GoldData.instance.DataChange(get_gold);
                Hero_PropertyData.instance.Hero_ExpAdd(get_exp);
                CrystalData.instance.DataChange(get_crystal);

                // Stamps the current time, so the next resume measures from here rather than from
                // the old stamp.
                DataSave();

                GameStart_Info(true, interval, get_gold, get_exp, get_crystal);
            }
        }
        else
        {
            GameStart_Info(false, 0, 0, 0, 0);
        }
    }

    void GameStart_Info(bool b, int interval, float gold, float exp, int crystal)
    {
        // Gold and exp switch to E2 from 100,000,000 upward; minutes and crystals always use N0.
        string get_Interval = interval.ToString("N0");

        string get_Gold;

        if (gold < 1E+8f)
        {
            get_Gold = gold.ToString("N0");
        }
        else
        {
            get_Gold = gold.ToString("E2");
        }

        string get_Exp;

        if (exp < 1E+8f)
        {
            get_Exp = exp.ToString("N0");
        }
        else
        {
            get_Exp = exp.ToString("E2");
        }

        string get_Crystal = crystal.ToString("N0");

        if (b)
        {
            // Appends the minutes and the three totals, wrapped in red rich-text color tags, below
            // the intro text.
            string get_detail = gameStart_Detail + "\n" + "您已离线<color=red>" + get_Interval + "</color>分钟" + "\n" + "获得金币<color=red>" + get_Gold + "</color>" + "\n" + "获得经验<color=red>" + get_Exp + "</color>" + "\n" + "获得水晶<color=red>" + get_Crystal + "</color>";
            UISwitchManage.instance.ShowDetail(get_detail);
        }
        else
        {
            UISwitchManage.instance.ShowDetail(gameStart_Detail);
        }
    }

    private bool DataJudge()
    {
        // The path is GameTime.xml, independent of the LastTime key passed to XMLManage.
        data_Path = Application.persistentDataPath + "/GameTime.xml";
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
            // A fresh file gets an immediate stamp, so the next resume has a time to measure from.
            DataSave();
            return false;
        }
        FileInfo file = new FileInfo(data_Path);
        if (file.Length == 0)
        {
            File.WriteAllText(data_Path, data_Content);
        }
        return true;
    }

    public void DataSave()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode("GameTime");
        XmlNodeList nodeList = node.ChildNodes;
        // The stamp is DateTime.Now.ToString(), and DataRead parses it back with
        // Convert.ToDateTime; both use the current culture.
        XMLManage.instance.DataSave(data_Name, System.DateTime.Now.ToString());
        xmlDoc.Save(data_Path);
    }

    private void DataRead()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode("GameTime");
        XmlNodeList nodeList = node.ChildNodes;
        // Converts the saved stamp string into time_Over for the comparisons in OffTime_Logic.
        time_Over = System.Convert.ToDateTime(XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText));
    }

}
