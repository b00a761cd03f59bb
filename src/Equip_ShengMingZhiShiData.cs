/*
 * Keeps this equipment item's rank, displays it on Rank/Number and increments it when asked. Awake
 * points data_Path at an XML file named after data_Name and writes a default if that file is
 * missing or empty. It then reads the rank via XMLManage and shows it. DataUpgrade adds one, hands
 * the new string to XMLManage and redraws the label.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//生命之石
public class Equip_ShengMingZhiShiData : MonoBehaviour
{
    public static Equip_ShengMingZhiShiData instance;
    private Transform m_Transform;

    /// <summary>
    /// Null until DataRead fills it; Rank parses it each time the property is read.
    /// </summary>
    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_ShengMingZhiShi";
    /// <summary>
    /// Written with a rank of 0 when the file is absent or has zero length.
    /// </summary>
    private string data_Content = "<Equip_ShengMingZhiShi><Rank>0</Rank></Equip_ShengMingZhiShi>";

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
        // The string XMLManage gives back for the key and the first child's text is stored as
        // rank; XMLManage.instance must already be set when Awake calls this.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Under 100,000,000 the label uses N0 grouping. At or above that it uses E2, so 150000000
        // reads 1.50E+008.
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
