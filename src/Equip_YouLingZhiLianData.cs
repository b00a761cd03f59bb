/*
 * Keeps this equipment item's rank as a string, shows it on the Rank/Number Text and bumps it by
 * one when asked. Awake builds the file path and writes a default file if there is none or it is
 * empty. It then loads the rank through XMLManage and displays it. DataUpgrade increments, saves
 * through XMLManage and updates the label.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//幽灵之镰
public class Equip_YouLingZhiLianData : MonoBehaviour
{
    public static Equip_YouLingZhiLianData instance;
    private Transform m_Transform;

    /// <summary>
    /// Stays null until DataRead assigns it, and the Rank property parses it on every read.
    /// </summary>
    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_YouLingZhiLian";
    /// <summary>
    /// Written with rank 0 if the file does not exist or has zero length.
    /// </summary>
    private string data_Content = "<Equip_YouLingZhiLian><Rank>0</Rank></Equip_YouLingZhiLian>";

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
        // XMLManage's returned string for this key and the first child's text becomes rank;
        // XMLManage.instance is needed before this Awake runs.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Below 100,000,000 the label shows N0 digits. Above that it shows E2, so 150000000
        // appears as 1.50E+008.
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
