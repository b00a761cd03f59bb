/*
 * Tracks one skill's rank in PlayerPrefs under the key Skill_LeiDianCuiTi, seeded from an XML file
 * with rank 0, and shows it in the Rank/Number child label. Awake creates the file if needed and
 * loads the rank. DataUpgrade raises the rank and adds to the hero's maximum health, then saves
 * the rank.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class Skill_LeiDianCuiTiData : MonoBehaviour {

    public static Skill_LeiDianCuiTiData instance;

    private Transform m_Transform;

    private string rank;

    private string data_Path;

    private string data_Name = "Skill_LeiDianCuiTi";

    private string data_Content = "<Skill_LeiDianCuiTi><Rank>0</Rank></Skill_LeiDianCuiTi>";


    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    public void DataUpgrade()
    {
        // The first upgrade from rank 0 adds a one-off bonus of hero rank × 100 to maximum health,
        // and every upgrade then adds 5000: at hero rank 20, going from 0 to 1 adds 2000 + 5000 =
        // 7000.
        if(Rank == 0)
        {
            Hero_PropertyData.instance.Blood_Max += Hero_PropertyData.instance.Rank * 100;
        }
        Rank += 1;
        // Blood_Max is not saved by its setter; Hero_PropertyInit rebuilds it from rank and growth
        // values.
        Hero_PropertyData.instance.Blood_Max += 5000;
        DataSave();
    }

    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + "Skill_LeiDianCuiTi" + ".xml";
        // An absent or empty file is rewritten with rank 0.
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_LeiDianCuiTi");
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
        XmlNode xmlNode = xmlDocument.SelectSingleNode("Skill_LeiDianCuiTi");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // The file value is the fallback default; an existing PlayerPrefs entry is returned as
        // stored.
        rank = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // Ranks of 1e8 or more switch the label to two-decimal scientific notation.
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
    /// The setter neither rounds nor saves; DataUpgrade calls DataSave after changing it.
    /// </summary>
    public float Rank
    {
        get { return float.Parse(rank); }
        set { rank = value.ToString(); }
    }
}
