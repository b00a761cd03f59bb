/*
 * Loads this item's rank, shows it and raises it by one on request. Awake builds the file path
 * from data_Name and writes a default file if there is none or it is empty. It then reads the rank
 * through XMLManage and fills the Rank/Number Text. DataUpgrade adds one, saves the string through
 * XMLManage and refreshes the label.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//荣耀之剑
public class Equip_RongYaoZhiJianData : MonoBehaviour
{
    public static Equip_RongYaoZhiJianData instance;
    private Transform m_Transform;

    /// <summary>
    /// Remains null until DataRead sets it, which is why ShowInfo checks it before Rank parses it.
    /// </summary>
    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_RongYaoZhiJian";
    /// <summary>
    /// Default content with a rank of 0, written for a missing or zero-length file.
    /// </summary>
    private string data_Content = "<Equip_RongYaoZhiJian><Rank>0</Rank></Equip_RongYaoZhiJian>";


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
        // Rank becomes the string XMLManage returns for this key and the file's first child text,
        // so XMLManage.instance must be set before Awake here.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Below 100,000,000 the rank shows as grouped digits (N0). Otherwise it shows as E2, e.g.
        // 150000000 displays 1.50E+008.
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
