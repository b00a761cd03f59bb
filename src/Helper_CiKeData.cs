/*
 * Holds one helper's rank and derives its attack, speed and upgrade cost from it, showing all four
 * on child Text fields. Only the rank goes through XMLManage. DataRead rebuilds attack as rank ×
 * 200 (200 at rank 0), speed as 300 and cost as rank × 10,000 (10,000 at rank 0), then snapshots
 * attack into Attack_Base. Data_Upgrade raises the rank by a given amount, grows attack and cost
 * to match, then saves.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class Helper_CiKeData : MonoBehaviour
{
    public static Helper_CiKeData instance;
    private Transform m_Transform;

    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }
    private string attack;
    public float Attack
    {
        get { return float.Parse(attack); }
        // Setting Attack or Speed refreshes every label at once.
        set { attack = value.ToString(); ShowInfo(); }
    }
    private string speed;
    public float Speed
    {
        get { return float.Parse(speed); }
        set { speed = value.ToString(); ShowInfo(); }
    }
    private string cost;
    public float Cost
    {
        get { return float.Parse(cost); }
        set { cost = value.ToString(); }
    }
    /// <summary>
    /// Attack as DataRead derived it; Data_Upgrade does not change it.
    /// </summary>
    private float attack_Base;
    public float Attack_Base
    {
        get { return attack_Base; }
    }
    private float speed_Base = 300;
    public float Speed_Base
    {
        get { return speed_Base; }
    }
    /// <summary>
    /// Attack gained per rank, and also the attack at rank 0.
    /// </summary>
    private float attack_Grow = 200;
    public float Attack_Grow
    {
        get { return Mathf.Round(attack_Grow); }
    }

    private string data_Path;
    private string data_Name = "Helper_Cike";
    private string data_Content = "<Helper_CiKe><Rank>0</Rank></Helper_CiKe>";

    void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void Data_Upgrade(float num)
    {
        // At rank 0, attack already holds 200, so one grow is taken back: upgrading from 0 by 1
        // leaves 200, matching rank 1 × 200. From rank 3 (attack 600), upgrading by 2 gives attack
        // 1,000, rank 5 and cost 50,000.
        if (Rank > 0)
        {
            Attack += attack_Grow * num;
        }
        else
        {
            Attack += attack_Grow * num - attack_Grow;
        }
        Rank += num;
        Cost = Mathf.Round(Rank * 10000);
        DataSave();
    }

    void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/Helper_CiKe.xml";
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
        }
        FileInfo file = new FileInfo(data_Path);
        if (file.Length == 0)
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }

    public void DataSave()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode("Helper_CiKe");
        XmlNodeList nodeList = node.ChildNodes;
        // Only rank is passed on; attack, speed and cost are rebuilt from it on the next DataRead.
        XMLManage.instance.DataSave(data_Name, rank);
        xmlDoc.Save(data_Path);
        ShowInfo();
    }

    public void DataRead()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode("Helper_CiKe");
        XmlNodeList nodeList = node.ChildNodes;
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        // Below rank 1 the rank-0 defaults apply; otherwise attack and cost scale with rank, e.g.
        // rank 4 gives 800 and 40,000.
        if (Rank < 1)
        {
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
        attack_Base = Attack;
        ShowInfo();
    }

    public void ShowInfo()
    {
        // Each field is null-checked because the Attack setter can call this during DataRead
        // before speed and cost are first set.
        if (rank != null && Rank < 1E+8f)
        {
            //等级
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
        }
        else if (rank != null)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
        }

        if (attack != null && Attack < 1E+8f)
        {
            //攻击
            m_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = Attack.ToString("N0");
        }
        else if (attack != null)
        {
            m_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = Attack.ToString("E2");
        }

        // Speed has no E2 branch and is always shown with N0.
        if (speed != null)
        {
            //速度
            m_Transform.Find("Property/Speed/Number").GetComponent<Text>().text = Speed.ToString("N0");
        }

        if (cost != null && Cost < 1E+8f)
        {
            //成本
            m_Transform.Find("Cost/Number").GetComponent<Text>().text = Cost.ToString("N0");
        }
        else if (cost != null)
        {
            m_Transform.Find("Cost/Number").GetComponent<Text>().text = Cost.ToString("E2");
        }
    }

}
