/*
 * Holds the hero's level, experience, health and combat stats. Rank, current experience and
 * current health are kept through XMLManage under three PlayerPrefs keys, with a seed XML file
 * supplying their defaults. Awake creates the file if needed and defers DataRead, which loads
 * those values, sets Exp_Max from Rank and rebuilds the other stats in Hero_PropertyInit from
 * Hero_GrowData. Every value is a string reached through float properties whose setters round and
 * then redraw, save, or both. Hero_ExpAdd grants experience and, after any level gain, asks the
 * combat classes to refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class Hero_PropertyData : MonoBehaviour {

    public static Hero_PropertyData instance;

    private Transform m_Transform;

    private Transform info_Transform;

    private string rank;  //等阶

    private string exp_Now;  //经验

    private string exp_Max;

    private string blood_Now;  //血量

    private string blood_Max;

    private string attack; //攻击

    private string defend; //防御

    private string speed;  //速度

    private float blood_Base; //不被技能计算的原初血量

    private float attack_Base; //不被技能计算的原初攻击

    private string data_Path;

    private string data_Name_Rank = "Hero_Property_Rank";

    private string data_Name_Exp_Now = "Hero_Property_Exp_Now";

    private string data_Name_Blood_Now = "Hero_Property_Blood_Now";

    private string data_Content = "<Hero_Property><Rank>1</Rank><Exp_Now>0</Exp_Now><Blood_Now>300</Blood_Now></Hero_Property>";

    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        info_Transform = m_Transform.Find("Info");
        DataJudge();
        // DataRead runs 0.01 seconds later instead of inside Awake; until then rank and the other
        // stat strings are null, which is why ShowInfo checks each one before parsing.
        Invoke("DataRead", 0.01f);
    }

    //增加经验值
    public void Hero_ExpAdd(float number)
    {
        // Experience is rounded before it is added, and the Exp_Now setter saves right away.
        number = Mathf.Round(number);
        Exp_Now += number;
        bool rank_Up = false;
        // At most 50 level-ups are applied per call, each costing the Exp_Max of the rank it
        // leaves. Any experience left over stays above Exp_Max until the next call. For example,
        // Exp_Now 35000 at rank 1 costs 10000 then 20000, giving rank 3 and leaving 5000.
        for(int i = 0; i < 50; i++)
        {
            if(Exp_Now >= Exp_Max)
            {
                Exp_Now -= Exp_Max;
                Rank += 1;
                Exp_Max = Rank * 10000;
                rank_Up = true;
            }
            else
            {
                DataSave();
                break;
            }
        }
        // Only a rank gain re-initialises combat data and reapplies combat property bonuses.
        if (rank_Up)
        {
            Combat_Data.instance.Combat_DataInit(false);
            Combat_Start.instance.Combat_PropertyAdd();
        }
    }

    //数据判断
    private void DataJudge()
    {
        // A missing or empty file is replaced with rank 1, experience 0 and current health 300.
        data_Path = Application.persistentDataPath + "/" + "Hero_Property" + ".xml";
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
        }
        FileInfo fileInfo = new FileInfo(data_Path);
        if (fileInfo.Length == 0)
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }

    //数据存储
    public void DataSave()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Hero_Property");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        XMLManage.instance.DataSave(data_Name_Rank, rank);
        XMLManage.instance.DataSave(data_Name_Exp_Now, exp_Now);
        XMLManage.instance.DataSave(data_Name_Blood_Now, blood_Now);
        xmlDocument.Save(data_Path);
        ShowInfo();
    }

    //数据读取
    public void DataRead()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Hero_Property");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // Children are read by position, so the seed XML must keep the order Rank, Exp_Now,
        // Blood_Now; each file value is used only when its PlayerPrefs key is missing.
        rank = XMLManage.instance.DataRead(data_Name_Rank, xmlList[0].InnerText);
        exp_Now = XMLManage.instance.DataRead(data_Name_Exp_Now, xmlList[1].InnerText);
        blood_Now = XMLManage.instance.DataRead(data_Name_Blood_Now, xmlList[2].InnerText);
        // Exp_Max is derived, not stored: at rank 4 the next level needs 40000 experience.
        Exp_Max = Rank * 10000;
        Hero_PropertyInit();
        ShowInfo();
    }

    //玩家属性计算
    public void Hero_PropertyInit()
    {
        // Health and attack grow with rank times the growth values; defense and speed are capped
        // at 500, and each point over the cap becomes 100 health or 10 attack.
        Blood_Max = Rank * Hero_GrowData.instance.Blood * 100;
        Attack = Rank * Hero_GrowData.instance.Attack * 10;
        // For example, rank 10 with a defend growth of 60 gives 600, so Defend becomes 500 and
        // Blood_Max gains 100 × 100 = 10000.
        if (Rank * Hero_GrowData.instance.Defend > 500)
        {
            float excess = Rank * Hero_GrowData.instance.Defend - 500;
            Blood_Max = Blood_Max + excess * 100;
            Defend = 500;
        }
        else
        {
            Defend = Rank * Hero_GrowData.instance.Defend;
        }
        if(Rank * Hero_GrowData.instance.Speed > 500)
        {
            float excess = Rank * Hero_GrowData.instance.Speed - 500;
            Attack = Attack + excess * 10;
            Speed = 500;
        }
        else
        {
            Speed = Rank * Hero_GrowData.instance.Speed;
        }
        // These record the stats as computed from rank and growth; later writes through the
        // Blood_Max and Attack setters do not change them.
        blood_Base = Blood_Max;
        attack_Base = Attack;
    }

    //信息数据显示
    private void ShowInfo()
    {
        // Each label is filled only once its backing string exists; from 1e8 up, values switch to
        // two-decimal scientific notation, while Defend and Speed have no such branch.
        if(rank != null && Rank < 100000000)
        {
            info_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
        }
        else if (rank != null)
        {
            info_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
        }

        if (exp_Max != null && Exp_Max < 100000000)
        {
            info_Transform.Find("Exp/Number").GetComponent<Text>().text = Exp_Now.ToString("N0") + "/" + Exp_Max.ToString("N0");
        }
        else if(exp_Max != null)
        {
            info_Transform.Find("Exp/Number").GetComponent<Text>().text = Exp_Now.ToString("E2") + "/" + Exp_Max.ToString("E2");
        }

        if (blood_Max != null && Blood_Max < 100000000)
        {
            info_Transform.Find("Blood/Number").GetComponent<Text>().text = Blood_Now.ToString("N0") + "/" + Blood_Max.ToString("N0");
        }
        else if (blood_Max != null)
        {
            info_Transform.Find("Blood/Number").GetComponent<Text>().text = Blood_Now.ToString("E2") + "/" + Blood_Max.ToString("E2");
        }

        if (attack != null && Attack < 100000000)
        {
            info_Transform.Find("Attack/Number").GetComponent<Text>().text = Attack.ToString("N0");
        }
        else if(attack != null)
        {
            info_Transform.Find("Attack/Number").GetComponent<Text>().text = Attack.ToString("E2");
        }

        if(defend != null)
        {
            info_Transform.Find("Defend/Number").GetComponent<Text>().text = Defend.ToString("N0");
        }

        if(speed != null)
        {
            info_Transform.Find("Speed/Number").GetComponent<Text>().text = Speed.ToString("N0");
        }
    }





    /// <summary>
    /// Setting Rank rounds it, redraws the labels and saves all three persisted values together.
    /// </summary>
    public float Rank
    {
        get { return float.Parse(rank); }
        set
        {
            rank = Mathf.Round(value).ToString();
            ShowInfo();
            DataSave();
        }
    }

    /// <summary>
    /// Exp_Now and Blood_Now persist through DataSave, which also redraws the labels.
    /// </summary>
    public float Exp_Now
    {
        get { return float.Parse(exp_Now); }
        set
        {
            exp_Now = Mathf.Round(value).ToString();
            DataSave();
        }
    }

    /// <summary>
    /// Exp_Max, Blood_Max, Attack, Defend and Speed only redraw the display; they are never saved
    /// and are rebuilt from Rank when DataRead runs.
    /// </summary>
    public float Exp_Max
    {
        get { return float.Parse(exp_Max); }
        set
        {
            exp_Max = Mathf.Round(value).ToString();
            ShowInfo();
        }
    }

    public float Blood_Now
    {
        get { return float.Parse(blood_Now); }
        set
        {
            blood_Now = Mathf.Round(value).ToString();
            DataSave();
        }
    }

    public float Blood_Max
    {
        get { return float.Parse(blood_Max); }
        set
        {
            blood_Max = Mathf.Round(value).ToString();
            ShowInfo();
        }
    }

    public float Attack
    {
        get { return float.Parse(attack); }
        set
        {
            attack = Mathf.Round(value).ToString();
            ShowInfo();
        }
    }

    public float Defend
    {
        get { return float.Parse(defend); }
        set
        {
            defend = Mathf.Round(value).ToString();
            ShowInfo();
        }
    }

    public float Speed
    {
        get { return float.Parse(speed); }
        set
        {
            speed = Mathf.Round(value).ToString();
            ShowInfo();
        }
    }

    /// <summary>
    /// Read-only values set at the end of Hero_PropertyInit.
    /// </summary>
    public float Blood_Base
    {
        get { return blood_Base; }
    }

    public float Attack_Base
    {
        get { return attack_Base; }
    }
}
