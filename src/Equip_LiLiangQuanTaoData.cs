/*
 * Loads one equipment item's rank, shows it, and raises it by one on request. Awake makes sure the
 * item's XML file exists and is not empty. It then reads the rank string through XMLManage and
 * writes it to the Rank/Number Text. DataUpgrade adds one, saves through XMLManage and refreshes
 * the label.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

//力量拳套
public class Equip_LiLiangQuanTaoData : MonoBehaviour
{
    public static Equip_LiLiangQuanTaoData instance;
    private Transform m_Transform;

    /// <summary>
    /// Stays null until DataRead runs, and Rank parses it again on every read.
    /// </summary>
    private string rank;
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }

    private string data_Path;
    private string data_Name = "Equip_LiLiangQuanTao";
    /// <summary>
    /// Written when the file is missing or has zero length, so the first load sees a rank of 0.
    /// </summary>
    private string data_Content = "<Equip_LiLiangQuanTao><Rank>0</Rank></Equip_LiLiangQuanTao>";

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
        // Whatever string XMLManage returns for the key and the file's first child text becomes
        // rank, so XMLManage.instance must already exist when Awake runs.
        rank = XMLManage.instance.DataRead(data_Name, nodeList[0].InnerText);
        ShowInfo();
    }

    private void ShowInfo()
    {
        // Under 100,000,000 the label shows grouped whole digits (N0). From there it uses E2, so
        // 150000000 shows as 1.50E+008.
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
