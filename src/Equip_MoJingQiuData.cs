/*
 * Keeps this equipment item's rank as a number string, shows it on the Rank/Number Text and raises
 * it by one when asked. Awake sets the path, writes a default file if it is absent or empty, and
 * loads the rank through XMLManage. DataUpgrade increments the rank, passes the new string to
 * XMLManage and updates the label.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//魔晶球
public class Equip_MoJingQiuData : MonoBehaviour
{
    public static Equip_MoJingQiuData instance;
    private Transform m_Transform;

    /// <summary>
    /// Null until DataRead assigns it; the Rank property parses this string each time it is read.
    /// </summary>
    private string rank;

    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_MoJingQiu";
    /// <summary>
    /// Default body holding a rank of 0, used when the file is missing or has zero length.
    /// </summary>
    private string data_Content = "<Equip_MoJingQiu><Rank>0</Rank></Equip_MoJingQiu>";

    private void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void DataUpgrade()
    {
        Rank += 1;
        DataSave();
    }

    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + data_Name + ".xml";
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

    private void DataSave()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode(data_Name);
        XmlNodeList nodeList = node.ChildNodes;
        XMLManage.instance.DataSave(data_Name, rank);
        xmlDoc.Save(data_Path);
        ShowInfo();
    }

    private void DataRead()
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(data_Path);
        XmlNode node = xmlDoc.SelectSingleNode(data_Name);
        XmlNodeList nodeList = node.ChildNodes;
        // The key and the root's first child text go to XMLManage, and its returned string becomes
        // rank; XMLManage.instance has to exist before this Awake.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Values below 100,000,000 use N0 grouping; larger ones switch to E2, for example
        // 150000000 becomes 1.50E+008.
        if (rank != null && Rank < 1E+8f)
        {
            //等级
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
        }
        else if (rank != null)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
        }
    }

}
