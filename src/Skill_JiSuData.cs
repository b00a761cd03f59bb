/*
 * Tracks one skill's rank, kept in PlayerPrefs under the key Skill_JiSu with a seed XML file
 * holding the starting rank of 0, and shows it in the Rank/Number child label. Awake seeds the
 * file and loads the rank. Each DataUpgrade raises the rank by one, adds one point of hero speed
 * and saves the rank.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class Skill_JiSuData : MonoBehaviour {

    public static Skill_JiSuData instance;

    private Transform m_Transform;

    private string rank;

    private string data_Path;

    private string data_Name = "Skill_JiSu";

    private string data_Content = "<Skill_JiSu><Rank>0</Rank></Skill_JiSu>";


    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void DataUpgrade()
    {
        Rank += 1;
        // The hero's Speed setter only redraws the display, so this extra point is not saved;
        // Hero_PropertyInit recomputes Speed from rank and growth.
        Hero_PropertyData.instance.Speed += 1f;
        DataSave();
    }

    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + "Skill_JiSu" + ".xml";
        // A missing or empty file gets the default document with rank 0.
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_JiSu");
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_JiSu");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // The stored PlayerPrefs value wins once it exists; the file's first child supplies it
        // only on first read.
        rank = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // At 1e8 and above the rank is shown in scientific notation with two decimals.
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
    /// Writes keep the float's text without rounding or saving, so DataUpgrade saves afterwards.
    /// </summary>
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }
}
