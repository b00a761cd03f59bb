/*
 * Keeps the player's crystal count and shows it in the Crystal/Number child label. On Awake it
 * makes sure a seed XML file exists in persistent data, then reads the count through XMLManage, so
 * XMLManage.instance must already be set by then. The count is kept in PlayerPrefs under the key
 * CrystalData, and the file's first value serves only as the default when that key is absent. The
 * count lives as a string behind a private float property, and DataChange is the public way to
 * alter it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml;

public class CrystalData : MonoBehaviour {

    public static CrystalData instance;

    private Transform m_Transform;

    private Text crystal_Text;

    private string crystal_Num;

    private string data_Path;

    private string data_Name = "CrystalData";

    private string data_Content = "<CrystalData><CrystalNumber>0</CrystalNumber></CrystalData>";


    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        crystal_Text = m_Transform.Find("Crystal/Number").GetComponent<Text>();
        DataJudge();
        DataRead();
    }

    //数据判断
    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + data_Name + ".xml";
        // A missing file and a zero-length file both get the default document with a count of 0,
        // so DataRead finds a CrystalData root with a child to read.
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

    //水晶数量变动
    public bool DataChange(float num)
    {
        // The change is rounded first, then refused if it would leave the count below zero: with
        // 30 crystals, -50 shows a notice, returns false and keeps 30, while -30 leaves 0 and
        // saves.
        num = Mathf.Round(num);
        if(Crystal_Num + num >= 0)
        {
            Crystal_Num += num;
            DataSave();
            return true;
        }
        else
        {
            UISwitchManage.instance.ShowDoTween("水晶不足");
            return false;
        }
    }

    //数据存储
    private void DataSave()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("CrystalData");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // The count is stored as its string in PlayerPrefs, then the label is refreshed.
        XMLManage.instance.DataSave(data_Name, crystal_Num);
        ShowInfo();
    }

    //数据读取
    private void DataRead()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("CrystalData");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        crystal_Num = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // Below 1e11 the count shows grouped digits with no decimals; from there on it switches to
        // five-decimal scientific notation, such as 1.23457E+011.
        if (Crystal_Num < 100000000000)
        {
            crystal_Text.text = Crystal_Num.ToString("N0");
        }
        else
        {
            crystal_Text.text = Crystal_Num.ToString("E5");
        }
    }





    /// <summary>
    /// Every read parses the stored string again; the setter writes the float's text without
    /// saving, so DataChange calls DataSave after it.
    /// </summary>
    private float Crystal_Num
    {
        get { return float.Parse(crystal_Num); }
        set { crystal_Num = value.ToString(); }
    }

}
