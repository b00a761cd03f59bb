/*
 * Holds the current boss's name and stats as strings, stores them in an XML file under the
 * persistent data path and through key/value calls on XMLManage, and mirrors them onto child UI
 * elements. Awake sets the path and makes sure the file exists and is not empty before the first
 * read, so DataJudge has to run before DataRead or DataSave. DataDare loads a new boss from a
 * BossItem and saves every key. After that, the float properties parse the strings each time they
 * are read. Only the Blood_Now setter saves, and it writes just the current-blood key.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using UnityEngine.UI;

public class BossData : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; the last BossData to wake is the one every static caller uses.
    /// </summary>
    public static BossData instance;
    private Transform m_Transform;

    /// <summary>
    /// Stats are kept as text and converted by the float properties below, so a value is parsed
    /// again on every read.
    /// </summary>
    private string scene_Name;
    private string game_Name;
    private string blood_Max;
    private string blood_Now;
    private string attack;
    private string defend;
    private string speed;

    private string data_Path;
    private string data_Name_Scene_Name = "BossData_Scene_Name";
    private string data_Name_Game_Name = "BossData_Game_Name";
    private string data_Name_Blood_Now = "BossData_Blood_Now";
    private string data_Name_Blood_Max = "BossData_Blood_Max";
    private string data_Name_Attack = "BossData_Attack";
    private string data_Name_Defend = "BossData_Defend";
    private string data_Name_Speed = "BossData_Speed";
    /// <summary>
    /// Default contents written when the file is missing or empty. DataRead takes children by
    /// position, so this order must stay as it is: scene, name, max blood, current blood, attack,
    /// defend, speed.
    /// </summary>
    string data_Content = "<Boss>" +
                            "<Scene_Name>Boss_PiaoFuYouLing</Scene_Name>" +
                            "<Game_Name>漂浮幽灵</Game_Name>" +
                            "<Blood_Max>1000000</Blood_Max>" +
                            "<Blood_Now>1000000</Blood_Now>" +
                            "<Attack>1</Attack>" +
                            "<Defend>0</Defend>" +
                            "<Speed>1</Speed>" +
                          "</Boss>";

    private void Awake()
    {
        instance = this;
        m_Transform = gameObject.GetComponent<Transform>();
        DataJudge();
        DataRead();
    }
    /// <summary>
    /// Current blood is set to the item's blood, the same as the maximum, so a newly loaded boss
    /// starts at full health. DataSave(true) then writes all seven keys.
    /// </summary>
    public void DataDare(BossItem boss)
    {
        scene_Name = boss.Scene_Name;
        game_Name = boss.Game_Name;
        blood_Max = boss.Property_Blood;
        blood_Now = boss.Property_Blood;
        attack = boss.Property_Attack;
        defend = boss.Property_Defend;
        speed = boss.Property_Speed;
        DataSave(true);
    }
    void DataJudge()
    {
        data_Path = Application.persistentDataPath + "/Boss.xml";

        if (!File.Exists(data_Path))//判断文件是否存在
        {
            //如果本地没有明确的存档文件，就新建一个
            File.WriteAllText(data_Path, data_Content);
        }

        FileInfo fileInfo = new FileInfo(data_Path);
        // XmlDocument.Load throws on a zero-length file, so such a file is also overwritten with
        // the defaults.
        if (fileInfo.Length == 0)//判断是否为空文件
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }
    //把数据存储进文件里面
    public void DataSave(bool save_All)
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(data_Path);

        XmlNode node = doc.SelectSingleNode("Boss");
        XmlNodeList list = node.ChildNodes;

        // save_All is false only when called from the Blood_Now setter, which runs on every hit,
        // so that path writes just the current-blood key.
        if (save_All)
        {
            XMLManage.instance.DataSave(data_Name_Scene_Name, scene_Name);
            XMLManage.instance.DataSave(data_Name_Game_Name, game_Name);
            XMLManage.instance.DataSave(data_Name_Blood_Max, blood_Max);
            XMLManage.instance.DataSave(data_Name_Attack, attack);
            XMLManage.instance.DataSave(data_Name_Defend, defend);
            XMLManage.instance.DataSave(data_Name_Speed, speed);
        }
        XMLManage.instance.DataSave(data_Name_Blood_Now, blood_Now);

        doc.Save(data_Path);

        ShowInfo();
    }
    //把数据获取存储进脚本里
    public void DataRead()
    {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(data_Path);

        XmlNode node = doc.SelectSingleNode("Boss");
        XmlNodeList list = node.ChildNodes;

        // Indexes 0 to 6 follow data_Content's child order. Each file value goes to XMLManage with
        // its key, and the call's result becomes the field.
        scene_Name = XMLManage.instance.DataRead(data_Name_Scene_Name, list[0].InnerText);
        game_Name = XMLManage.instance.DataRead(data_Name_Game_Name, list[1].InnerText);
        blood_Max = XMLManage.instance.DataRead(data_Name_Blood_Max, list[2].InnerText);      
        blood_Now = XMLManage.instance.DataRead(data_Name_Blood_Now, list[3].InnerText);
        attack = XMLManage.instance.DataRead(data_Name_Attack, list[4].InnerText);
        defend = XMLManage.instance.DataRead(data_Name_Defend, list[5].InnerText);
        speed = XMLManage.instance.DataRead(data_Name_Speed, list[6].InnerText);

        ShowInfo();
    }

    void ShowInfo()
    {
        //显示魔物的仪表盘
        m_Transform.Find("Boss").GetComponent<Text>().text = game_Name;
        // maxValue is assigned before value because a Unity Slider clamps value to its range;
        // setting value first could cut it down to the old maximum.
        m_Transform.Find("Boss/Blood").GetComponent<Slider>().maxValue = Blood_Max;
        m_Transform.Find("Boss/Blood").GetComponent<Slider>().value = Blood_Now;
        // Below 1e11, current blood is shown as a grouped integer (1000000 gives 1,000,000 under a
        // culture that groups with commas). Larger values switch to scientific form with five
        // decimals.
        if (Blood_Now < 100000000000)
        {
            m_Transform.Find("Boss/Blood/Number").GetComponent<Text>().text = Blood_Now.ToString("N0");
        }
        else
        {
            m_Transform.Find("Boss/Blood/Number").GetComponent<Text>().text = Blood_Now.ToString("E5");
        }
        if (Attack < 100000000)
        {
            m_Transform.Find("Boss/Attack").GetComponent<Text>().text = "攻击  " + Attack.ToString("N0");
        }
        else
        {
            m_Transform.Find("Boss/Attack").GetComponent<Text>().text = "攻击  " + Attack.ToString("E2");
        }
        m_Transform.Find("Boss/Defend").GetComponent<Text>().text = "防御  " + Defend.ToString("N0");
        m_Transform.Find("Boss/Speed").GetComponent<Text>().text = "速度  " + Speed.ToString("N0");
    }
    
    public string Scene_Name
    {
        get { return scene_Name; }
        set
        {
            scene_Name = value;
        }
    }
    public string Game_Name
    {
        get { return game_Name; }
        set
        {
            game_Name = value;
        }
    }
    /// <summary>
    /// The setter only stores the text; nothing is saved or redrawn until DataSave(true) or
    /// ShowInfo runs.
    /// </summary>
    public float Blood_Max
    {
        get { return float.Parse(blood_Max); }
        set
        {
            blood_Max = value.ToString();
        }
    }
    /// <summary>
    /// Each assignment calls DataSave(false), which writes the current-blood key and redraws the
    /// panel.
    /// </summary>
    public float Blood_Now
    {
        get { return float.Parse(blood_Now); }
        set
        {
            blood_Now = value.ToString();
            DataSave(false);
        }
    }
    /// <summary>
    /// Values under 1 are stored as 1, so this setter never takes Attack below 1: 0.4 becomes 1,
    /// while 12.5 stays 12.5. The panel is redrawn but nothing is saved.
    /// </summary>
    public float Attack
    {
        get { return float.Parse(attack); }
        set
        {
            if (value < 1)
            {
                attack = 1 + "";
            }
            else
            {
                attack = value + "";
            }
            ShowInfo();
        }
    }
    public float Defend
    {
        get { return float.Parse(defend); }
        set
        {
            defend = value.ToString();
            ShowInfo();
        }
    }
    public float Speed
    {
        get { return float.Parse(speed); }
        set
        {
            speed = value.ToString();
            ShowInfo();
        }
    }
}
