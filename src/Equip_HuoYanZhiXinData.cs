/*
 * Stores a single equipment rank as text in a dedicated XML file under the persistent data path,
 * passes it to XMLManage under data_Name, and displays it on a child label. Awake must set the
 * path and make sure the file is present and non-empty before DataRead loads it. Each DataUpgrade
 * call raises the rank by one, saves, and refreshes the display.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class Equip_HuoYanZhiXinData : MonoBehaviour
{
    public static Equip_HuoYanZhiXinData instance;
    private Transform m_Transform;

    private string rank;

    private string data_Path;
    private string data_Name = "Equip_HuoYanZhiXin";
    /// <summary>
    /// Written when the file is absent or empty. DataRead reads the first child, so Rank must stay
    /// in that position.
    /// </summary>
    string data_Content = "<Equip_HuoYanZhiXin>" +
                            "<Rank>0</Rank>" +
                          "</Equip_HuoYanZhiXin>";

    private void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }

    /// <summary>
    /// The increment goes through the property: parse, add 1, store as text, so "0" becomes "1".
    /// Storing does not persist anything, so DataSave is called right after.
    /// </summary>
    public void DataUpgrade()
    {
        //因为只有洗练次数这一个属性暂时
        Rank++;
        DataSave();
    }
    
    void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/Equip_HuoYanZhiXin.xml";

        if (!File.Exists(data_Path))//判断文件是否存在
        {
            //如果本地没有明确的存档文件，就新建一个
            File.WriteAllText(data_Path, data_Content);
        }

        FileInfo fileInfo = new FileInfo(data_Path);
        // XmlDocument.Load throws on an empty file, so the defaults are written here too.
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

        XmlNode node = doc.SelectSingleNode("Equip_HuoYanZhiXin");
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

        XmlNode node = doc.SelectSingleNode("Equip_HuoYanZhiXin");
        XmlNodeList list = node.ChildNodes;

        rank = XMLManage.instance.DataRead(data_Name, list[0].InnerText);

        ShowInfo();
    }

    void ShowInfo()
    {
        // Nothing is drawn while rank is null. Below 1e8 the rank is a grouped integer; above that
        // it uses scientific notation with two decimals.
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
