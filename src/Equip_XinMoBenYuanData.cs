/*
 * Loads this item's rank, shows it on Rank/Number and raises it by one on request. Awake sets up a
 * default XML file if none exists or it is empty, then reads the rank through XMLManage. Unlike a
 * plain load, a read rank above 500 also calls XMLManage.DataBUG before the label is set.
 * DataUpgrade adds one, saves via XMLManage and refreshes the display.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//心魔本源
public class Equip_XinMoBenYuanData : MonoBehaviour
{
    public static Equip_XinMoBenYuanData instance;
    private Transform m_Transform;

    /// <summary>
    /// Null until DataRead runs; Rank parses it on each access.
    /// </summary>
    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_XinMoBenYuan";
    /// <summary>
    /// Default body with rank 0, used for a missing or empty file.
    /// </summary>
    private string data_Content = "<Equip_XinMoBenYuan><Rank>0</Rank></Equip_XinMoBenYuan>";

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
        // Stores the string XMLManage returns for the key and the file's first child text, so
        // XMLManage.instance must exist before Awake.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        // The check is strict, so a rank of exactly 500 does not call DataBUG, but 501 does.
        if (Rank > 500)
        {
            XMLManage.instance.DataBUG();
        }
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Grouped digits (N0) are used below 100,000,000 and E2 above, e.g. 150000000 shows
        // 1.50E+008.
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
