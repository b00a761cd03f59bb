/*
 * Tracks the rank of one skill and shows it in a Rank/Number child label. The rank is kept in
 * PlayerPrefs under the key Skill_HuiChunShu, with a seed XML file supplying the starting rank of
 * 0. Awake seeds the file and loads the rank; DataUpgrade raises it by one and saves, changing no
 * other data.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class Skill_HuiChunShuData : MonoBehaviour {

    public static Skill_HuiChunShuData instance;

    private Transform m_Transform;

    private string rank;

    private string data_Path;

    private string data_Name = "Skill_HuiChunShu";

    private string data_Content = "<Skill_HuiChunShu><Rank>0</Rank></Skill_HuiChunShu>";

    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void DataUpgrade()
    {
        // The rank rises first, then DataSave stores the new string and redraws the label: rank 0
        // becomes 1.
        Rank += 1;
        DataSave();
    }

    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + "Skill_HuiChunShu" + ".xml";
        // A missing or zero-length file is rewritten with rank 0.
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
    private void DataSave()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_HuiChunShu");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        XMLManage.instance.DataSave(data_Name, rank);
        xmlDocument.Save(data_Path);
        ShowInfo();
    }

    //数据读取
    private void DataRead()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_HuiChunShu");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // The XML value is only the default; once the key exists in PlayerPrefs, the stored rank
        // is returned instead.
        rank = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // Ranks from 1e8 upward display in two-decimal scientific notation instead of grouped
        // digits.
        if(rank != null && Rank < 100000000)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
        }
        else if (rank != null)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
        }
    }

    /// <summary>
    /// The setter stores the float's text as is, without rounding or saving; callers persist with
    /// DataSave.
    /// </summary>
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }
}
