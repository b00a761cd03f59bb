/*
 * Keeps the player's gold total and shows it in the Gold/Number child label. Awake ensures a seed
 * XML file exists in persistent data and then loads the total through XMLManage, whose instance
 * must already be set. The value is held in PlayerPrefs under the key GoldData; the file's first
 * value is used only when that key does not exist yet. DataChange is the public entry point: it
 * rounds, checks, clamps, saves and redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;
using System.IO;

public class GoldData : MonoBehaviour {

    public static GoldData instance;

    private Transform m_Transform;

    private Text gold_Text;

    private string gold_Num;

    private string data_Path;

    private string data_Name = "GoldData";

    private string data_Content = "<GoldData><GoldNumber>0</GoldNumber></GoldData>";


    private void Awake()
    {
        instance = this;
        m_Transform = this.gameObject.GetComponent<Transform>();
        gold_Text = m_Transform.Find("Gold/Number").GetComponent<Text>();
        DataJudge();
        DataRead();
    }

    //数据判断
    private void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/" + data_Name +".xml";
        // A missing or empty file is rewritten with a total of 0 so the read below has a GoldData
        // root with one child.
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

    //金币数量变动
    public bool DataChange(float num)
    {
        // Rounded changes that would push gold below zero are rejected with a notice and return
        // false: with 50 gold, -80 leaves 50 untouched, while +20 gives 70 and saves.
        num = Mathf.Round(num);
        if (Gold_Num + num >= 0)
        {
            Gold_Num += num;
            // The total is clamped at 3E+38, just under float's maximum of about 3.4E+38, so
            // repeated gains stay finite.
            if(Gold_Num > 3E+38f)
            {
                Gold_Num = 3E+38f;
            }
            DataSave();
            return true;
        }
        else
        {
            UISwitchManage.instance.ShowDoTween("金币不足");
            return false;
        }
    }

    //数据存储
    private void DataSave()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("GoldData");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        // The new total goes to PlayerPrefs as a string before the label is redrawn.
        XMLManage.instance.DataSave(data_Name, gold_Num);
        xmlDocument.Save(data_Path);
        ShowInfo();
    }

    //数据读取
    private void DataRead()
    {
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.Load(data_Path);
        XmlNode xmlNode = xmlDocument.SelectSingleNode("GoldData");
        XmlNodeList xmlList = xmlNode.ChildNodes;
        gold_Num = XMLManage.instance.DataRead(data_Name, xmlList[0].InnerText);
        ShowInfo();
    }

    //信息数据显示
    private void ShowInfo()
    {
        // Under 1e11 the total is shown with group separators; at 1e11 and above it uses
        // scientific notation with five decimals.
        if (Gold_Num < 100000000000)
        {
            gold_Text.text = Gold_Num.ToString("N0");
        }
        else
        {
            gold_Text.text = Gold_Num.ToString("E5");
        }
    }





    /// <summary>
    /// Each access parses the string anew; the setter stores text only and leaves saving to
    /// DataSave.
    /// </summary>
    private float Gold_Num
    {
        get { return float.Parse(gold_Num); }
        set { gold_Num = value.ToString(); }
    }

}
