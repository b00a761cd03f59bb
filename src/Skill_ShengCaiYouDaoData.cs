/*
 * Tracks one skill's rank, kept in PlayerPrefs under the key Skill_ShengCaiYouDao with a seed XML
 * file giving rank 0, and shows it in the Rank/Number child label. Awake seeds the file and loads
 * the rank, capping a loaded value at 1000. DataUpgrade raises the rank by one and saves it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class Skill_ShengCaiYouDaoData : MonoBehaviour {

    public static Skill_ShengCaiYouDaoData instance;

    private Transform m_Transform;

    private string rank;

    private string data_Path;

    private string data_Name = "Skill_ShengCaiYouDao";

    private string data_Content = "<Skill_ShengCaiYouDao><Rank>0</Rank></Skill_ShengCaiYouDao>";


    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void DataUpgrade()
    {
        // The increment is saved right away, and DataSave redraws the label.
        Rank += 1;
        DataSave();
    }

    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + "Skill_ShengCaiYouDao" + ".xml";
        // A missing or zero-length file is replaced with rank 0.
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_ShengCaiYouDao");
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_ShengCaiYouDao");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        rank = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        // A loaded rank above 1000 is cut back to 1000 and saved, so the stored value is corrected
        // too; this cap is applied only when loading.
        if(Rank > 1000)
        {
            Rank = 1000;
            DataSave();
        }
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // From 1e8 upward the rank displays in two-decimal scientific notation.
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
    /// The setter keeps the float's text without rounding or saving; callers follow it with
    /// DataSave.
    /// </summary>
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }
}
