/*
 * Stores one helper's rank in an XML file under the persistent data path and derives attack, speed
 * and cost from it for display. On Awake it sets the static instance, makes sure the file exists
 * and is not empty, reads the rank via XMLManage and fills in the derived values. The values live
 * as strings that each property parses on read, and ShowInfo pushes them into Text components
 * under fixed child paths. Data_Upgrade raises rank and attack, recomputes cost and saves, and
 * saving refreshes the display.
 */
using System.IO;
using System.Xml;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Helper_JianShengData : MonoBehaviour
{
    public static Helper_JianShengData instance;

    private Transform m_Transform;

    //段位
    private string rank;
    //攻击力(初始300，每段300)
    private string attack;
    //速度100
    private string speed;
    //消耗(初始10000，每段10000)
    private string cost;

    //英雄初始攻击力
    private float attack_Base;

    //数据文件路径
    private string data_Path;
    //Xml数据名称
    private string data_Name = "Helper_JianSheng";
    //攻击力成长
    private float attack_Grow = 300;
    //速度基础值
    private float speed_Base = 100;

    //初始内容
    private string data_Content = @"<Helper_JianSheng><Rank>0</Rank></Helper_JianSheng>";

    // Use this for initialization
    void Awake()
    {
        //实例化
        instance = this;
        //获取变量
        m_Transform = gameObject.GetComponent<Transform>();

        //文件初始化
        DataJudge();
        //数据初始化
        DataRead();
    }

    //升级
    public void Data_Upgrade(float num)
    {
        // Keeps Attack at Rank times 300 once rank is at least 1. Rank 0 already shows 300, so the
        // first upgrade removes one step. From rank 0 with num 2, 300 + 600 - 300 gives 600 at
        // rank 2; a later num 1 gives 900 at rank 3.
        if (Rank > 0)
        {
            //升级攻击力
            Attack += attack_Grow * num;
        }
        else
        {
            //第一次升级
            Attack += attack_Grow * num - attack_Grow;
        }

        Rank += num;                //升级段数
        // Cost follows the new rank: reaching rank 3 sets 30,000, rounded to a whole number.
        Cost = Mathf.Round(Rank * 10000);      //修改消耗
        DataSave();               //保存数据
    }

    //判断数据文件是否存在
    private void DataJudge()
    {
        //存储位置
        data_Path = Application.persistentDataPath + "/" + "Helper_JianSheng.xml";

        //如果不存在xml则初始化
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
        }

        //获取数据文件大小，如果为空则重新创建
        FileInfo temp = new FileInfo(data_Path);
        // An empty file would make XmlDocument.Load throw, so it is rewritten with the Rank 0
        // seed.
        if (temp.Length == 0)
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }

    //数据写入
    public void DataSave()
    {
        //创建（获取）xml
        XmlDocument xml = new XmlDocument();
        // With no resolver, Load does not fetch external DTDs or entities the file may reference.
        xml.XmlResolver = null;
        xml.Load(data_Path);
        //获取对应节点
        XmlNode root = xml.SelectSingleNode("Helper_JianSheng");
        //获取对应节点的所有子节点
        XmlNodeList list = root.ChildNodes;

        //调用API存储数据
        XMLManage.instance.DataSave(data_Name, rank);

        //保存
        xml.Save(data_Path);

        ShowInfo();
    }

    //数据读取
    public void DataRead()
    {
        //创建（获取）xml
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.Load(data_Path);
        //获取对应节点
        XmlNode root = xml.SelectSingleNode("Helper_JianSheng");
        //获取对应节点的所有子节点
        XmlNodeList list = root.ChildNodes;

        //调用API读取数据
        rank = XMLManage.instance.DataRead(data_Name, list[0].InnerText);

        // Ranks 0 and 1 both give attack 300 and cost 10,000. Rank 4 gives 1,200 and 40,000, and
        // speed stays 100.
        if (Rank < 1)
        {
            //未升级时使用初始值
            Attack = attack_Grow;
            Speed = speed_Base;
            Cost = 10000;
        }
        else
        {
            Attack = Rank * attack_Grow;
            Speed = speed_Base;
            Cost = Rank * 10000;
        }


        //初始化攻击力
        attack_Base = Attack;

        ShowInfo();
    }

    /// <summary>
    /// Null checks skip fields that DataRead has not filled yet, since the Attack and Speed setters
    /// call this mid-read and parsing null throws. Values under 1e8 show grouped with no decimals;
    /// larger ones show in scientific form with two decimals.
    /// </summary>
    public void ShowInfo()
    {
        if (rank != null)
        {
            if (Rank < 1e8f)
            {
                m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
            }
            else
            {
                m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
            }
        }

        if (attack != null)
        {
            if (Attack < 1e8f)
            {
                m_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = Attack.ToString("N0");
            }
            else
            {
                m_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = Attack.ToString("E2");
            }
        }

        if (speed != null)
        {
            m_Transform.Find("Property/Speed/Number").GetComponent<Text>().text = Speed.ToString("N0");
        }

        if (cost != null)
        {
            if (Cost < 1e8f)
            {
                m_Transform.Find("Cost/Number").GetComponent<Text>().text = Cost.ToString("N0");
            }
            else
            {
                m_Transform.Find("Cost/Number").GetComponent<Text>().text = Cost.ToString("E2");
            }
        }
    }
    public float Rank
    {
        get
        {
            return float.Parse(rank);
        }

        set
        {
            rank = value.ToString();
        }
    }

    public float Attack
    {
        get
        {
            return float.Parse(attack);
        }

        set
        {
            attack = value.ToString();
            // Refreshing here means Attack += in Data_Upgrade redraws before rank and cost change;
            // DataSave's later refresh shows those.
            ShowInfo();
        }
    }

    public float Speed
    {
        get
        {
            return float.Parse(speed);
        }

        set
        {
            speed = value.ToString();
            ShowInfo();
        }
    }

    public float Cost
    {
        get
        {
            return float.Parse(cost);
        }

        set
        {
            cost = value.ToString();
        }
    }

    public float Attack_Base
    {
        get
        {
            return attack_Base;
        }
    }

    public float Speed_Base
    {
        get
        {
            return speed_Base;
        }
    }

    public float Attack_Grow
    {
        get
        {
            return Mathf.Round(attack_Grow);
        }
    }
}
