/*
 * Keeps this equipment's rank as a string, backed by its own XML save file under the persistent
 * data path and by XMLManage under data_Name, and writes it to a child label. The path and a
 * usable file have to exist before DataRead, which is why Awake calls DataJudge first. DataUpgrade
 * bumps the rank by one, saves it, and updates the label.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class Equip_JuDuZhiRenData : MonoBehaviour
{
    public static Equip_JuDuZhiRenData instance;
    private Transform m_Transform;

    private string rank;

    private string data_Path;
    private string data_Name = "Equip_JuDuZhiRen";
    /// <summary>
    /// Default file body for a missing or zero-length save. DataRead uses the first child, so Rank
    /// must remain first.
    /// </summary>
    string data_Content = "<Equip_JuDuZhiRen>" +
                            "<Rank>0</Rank>" +
                          "</Equip_JuDuZhiRen>";

    private void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    /// <summary>
    /// Rank++ reads the parsed value, adds one and writes the text back, turning "9" into "10". The
    /// setter alone saves nothing, so DataSave follows.
    /// </summary>
    public void DataUpgrade()
    {
        //因为只有洗练次数这一个属性暂时
        Rank++;
        DataSave();
    }
    
    void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/Equip_JuDuZhiRen.xml";

        if (!File.Exists(data_Path))//判断文件是否存在
        {
            //如果本地没有明确的存档文件，就新建一个
            File.WriteAllText(data_Path, data_Content);
        }

        FileInfo fileInfo = new FileInfo(data_Path);
        // An empty file would fail to load as XML, so it is reset to the defaults.
        if (fileInfo.Length == 0)//判断是否为空文件
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }
    //把数据存储进文件里面
    void DataSave()
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(data_Path);

        XmlNode node = doc.SelectSingleNode("Equip_JuDuZhiRen");
        XmlNodeList list = node.ChildNodes;

        XMLManage.instance.DataSave(data_Name, rank);      

        doc.Save(data_Path);

        ShowInfo();
    }
    //把数据获取存储进脚本里
    void DataRead()
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(data_Path);

        XmlNode node = doc.SelectSingleNode("Equip_JuDuZhiRen");
        XmlNodeList list = node.ChildNodes;

        rank = XMLManage.instance.DataRead(data_Name, list[0].InnerText);

        ShowInfo();
    }

    void ShowInfo()
    {
        // The null check keeps Rank from parsing a missing value. From 1e8 upward the label
        // switches to two-decimal scientific form.
        if (rank != null && Rank < 100000000)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("N0");
        }
        else if (rank != null)
        {
            m_Transform.Find("Rank/Number").GetComponent<Text>().text = Rank.ToString("E2");
        }
    }

    public float Rank
    {
        get { return float.Parse(rank); }
        set
        {
            rank = value.ToString();
        }
    }
}
