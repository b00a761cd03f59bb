/*
 * Keeps one equipment rank as text, stores it in its own XML file under the persistent data path
 * and through XMLManage under data_Name, and shows it on a child label. Awake sets the path and
 * creates or refills the file before the first read. DataUpgrade adds 1 to the rank, saves it and
 * redraws the label.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class Equip_HuangJinJiaData : MonoBehaviour
{
    public static Equip_HuangJinJiaData instance;
    private Transform m_Transform;

    private string rank;

    private string data_Path;
    private string data_Name = "Equip_HuangJinJia";
    /// <summary>
    /// Default contents used when the file is missing or empty. DataRead takes the first child, so
    /// Rank has to stay first.
    /// </summary>
    string data_Content = "<Equip_HuangJinJia>" +
                            "<Rank>0</Rank>" +
                          "</Equip_HuangJinJia>";

    private void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    /// <summary>
    /// Rank++ parses the text, adds 1 and stores the result back, so "4" becomes "5". The setter
    /// does not save, which is why DataSave follows.
    /// </summary>
    public void DataUpgrade()
    {
        //因为只有洗练次数这一个属性暂时
        Rank++;
        DataSave();
    }
    
    void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/Equip_HuangJinJia.xml";

        if (!File.Exists(data_Path))//判断文件是否存在
        {
            //如果本地没有明确的存档文件，就新建一个
            File.WriteAllText(data_Path, data_Content);
        }

        FileInfo fileInfo = new FileInfo(data_Path);
        // A zero-length file cannot be loaded as XML, so it also gets the defaults.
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

        XmlNode node = doc.SelectSingleNode("Equip_HuangJinJia");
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

        XmlNode node = doc.SelectSingleNode("Equip_HuangJinJia");
        XmlNodeList list = node.ChildNodes;

        rank = XMLManage.instance.DataRead(data_Name, list[0].InnerText);

        ShowInfo();
    }

    void ShowInfo()
    {
        // Skipped while rank is still null, because Rank could not parse it. Ranks from 1e8 up are
        // shown in scientific form with two decimals.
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
