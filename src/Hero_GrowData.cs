/*
 * Keeps four growth rates for blood, attack, defend and speed in an XML file under the persistent
 * data path, and shows them under the Info child. Awake sets the static instance and finds Info.
 * It seeds a missing or empty file with every rate at 3, then reads the rates through XMLManage.
 * SwitchGrow rerolls all four rates, moves the hero's stats in Hero_PropertyData from the old
 * rates to the new ones, saves both, and then calls into Combat_Data and Combat_Start.
 */
using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class Hero_GrowData : MonoBehaviour
{
    public static Hero_GrowData instance;

    private Transform m_Transform;
    private Transform info_Transform;

    //生命
    private string blood;
    //攻击力
    private string attack;
    //防御力
    private string defend;
    //速度
    private string speed;

    //数据文件路径
    private string data_Path;
    //Xml数据名称
    private string data_Name_Blood = "Hero_Grow_Blood";
    private string data_Name_Attack = "Hero_Grow_Attack";
    private string data_Name_Defend = "Hero_Grow_Defend";
    private string data_Name_Speed = "Hero_Grow_Speed";

    //初始内容
    private string data_Content = @"<Hero_Grow><Blood>3</Blood><Attack>3</Attack><Defend>3</Defend><Speed>3</Speed></Hero_Grow>";

    // Use this for initialization
    void Awake()
    {
        //实例化
        instance = this;
        //获取变量
        m_Transform = gameObject.GetComponent<Transform>();

        // Info must be a direct child; otherwise Find returns null and GetComponent throws.
        info_Transform = m_Transform.Find("Info").GetComponent<Transform>();

        //文件初始化
        DataJudge();
        //读取数据
        DataRead();
    }

    /// <summary>
    /// Order matters. The old contribution is removed using the current rates before they are
    /// rerolled, and the new contribution is added afterwards. Rolling first would subtract amounts
    /// computed from the new rates.
    /// </summary>
    public void SwitchGrow()
    {
        SwitchGrow_PropertyMinus();
        SwitchGrow_RandomCreate();
        SwitchGrow_PropertyAdd();

        DataSave();
        Hero_PropertyData.instance.DataSave();
        Combat_Data.instance.Combat_DataInit(false);
        Combat_Start.instance.Combat_PropertyAdd();
    }

    private void SwitchGrow_PropertyMinus()
    {
        // Blood counts 100 and attack 10 per point of Rank times rate. For example, Rank 20 with a
        // blood rate of 3 removes 6,000 from Blood_Max.
        Hero_PropertyData.instance.Blood_Max -= Hero_PropertyData.instance.Rank * Blood * 100;
        Hero_PropertyData.instance.Attack -= Hero_PropertyData.instance.Rank * Attack * 10;

        // Defend's share is capped at 500, and the excess counts toward Blood_Max at 100 per
        // point. With Rank 60 and a defend rate of 10, 600 is 100 over, so Defend loses 500 and
        // Blood_Max loses 10,000. This matches the add step only if Rank has not changed since
        // then.
        if (Hero_PropertyData.instance.Rank * Defend > 500)
        {
            float num = Hero_PropertyData.instance.Rank * Defend - 500;
            Hero_PropertyData.instance.Blood_Max -= num * 100;

            Hero_PropertyData.instance.Defend -= 500;
        }
        else
        {
            Hero_PropertyData.instance.Defend -= Hero_PropertyData.instance.Rank * Defend;
        }

        // Speed is capped at 500 the same way, with each point over 500 counting toward Attack at
        // 10.
        if (Hero_PropertyData.instance.Rank * Speed > 500)
        {
            float num = Hero_PropertyData.instance.Rank * Speed - 500;
            Hero_PropertyData.instance.Attack -= num * 10;

            Hero_PropertyData.instance.Speed -= 500;
        }
        else
        {
            Hero_PropertyData.instance.Speed -= Hero_PropertyData.instance.Rank * Speed;
        }
    }

    private void SwitchGrow_PropertyAdd()
    {
        // Mirrors the removal step with the newly rolled rates and the same 500 caps.
        Hero_PropertyData.instance.Blood_Max += Hero_PropertyData.instance.Rank * Blood * 100;
        Hero_PropertyData.instance.Attack += Hero_PropertyData.instance.Rank * Attack * 10;

        if (Hero_PropertyData.instance.Rank * Defend > 500)
        {
            float num = Hero_PropertyData.instance.Rank * Defend - 500;
            Hero_PropertyData.instance.Blood_Max += num * 100;

            Hero_PropertyData.instance.Defend += 500;
        }
        else
        {
            Hero_PropertyData.instance.Defend += Hero_PropertyData.instance.Rank * Defend;
        }

        if (Hero_PropertyData.instance.Rank * Speed > 500)
        {
            float num = Hero_PropertyData.instance.Rank * Speed - 500;
            Hero_PropertyData.instance.Attack += num * 10;

            Hero_PropertyData.instance.Speed += 500;
        }
        else
        {
            Hero_PropertyData.instance.Speed += Hero_PropertyData.instance.Rank * Speed;
        }
    }

    private void SwitchGrow_RandomCreate()
    {
        // The integer overload of Random.Range excludes the upper bound, so each rate is a whole
        // number from 1 to 10.
        Blood = Random.Range(1, 11);
        Attack = Random.Range(1, 11);
        Defend = Random.Range(1, 11);
        Speed = Random.Range(1, 11);
    }

    //判断数据文件是否存在
    private void DataJudge()
    {
        //存储位置
        data_Path = Application.persistentDataPath + "/" + "Hero_Grow.xml";

        //如果不存在xml则初始化
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
        }

        //获取数据文件大小，如果为空则重新创建
        FileInfo temp = new FileInfo(data_Path);
        if (temp.Length == 0)
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }

    //数据写入
    private void DataSave()
    {
        //创建（获取）xml
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.Load(data_Path);
        //获取对应节点
        XmlNode root = xml.SelectSingleNode("Hero_Grow");
        //获取对应节点的所有子节点
        XmlNodeList list = root.ChildNodes;

        //调用API存储数据
        XMLManage.instance.DataSave(data_Name_Blood, blood);
        XMLManage.instance.DataSave(data_Name_Attack, attack);
        XMLManage.instance.DataSave(data_Name_Defend, defend);
        XMLManage.instance.DataSave(data_Name_Speed, speed);

        //保存
        xml.Save(data_Path);

        // The setters do not update the labels, so the rerolled rates appear only once this runs.
        ShowInfo();
    }

    //数据读取
    private void DataRead()
    {
        //创建（获取）xml
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.Load(data_Path);
        //获取对应节点
        XmlNode root = xml.SelectSingleNode("Hero_Grow");
        //获取对应节点的所有子节点
        XmlNodeList list = root.ChildNodes;

        //调用API读取数据
        blood = XMLManage.instance.DataRead(data_Name_Blood, list[0].InnerText);
        // Children are read by position, so the file must keep the order Blood, Attack, Defend,
        // Speed used by the seed content.
        attack = XMLManage.instance.DataRead(data_Name_Attack, list[1].InnerText);
        defend = XMLManage.instance.DataRead(data_Name_Defend, list[2].InnerText);
        speed = XMLManage.instance.DataRead(data_Name_Speed, list[3].InnerText);

        // Rolled rates are at most 10 each, so any sum above 40 cannot come from SwitchGrow.
        if (Blood + Attack + Defend + Speed > 40)
        {
            XMLManage.instance.DataBUG();
        }

        ShowInfo();
    }

    //展示信息
    private void ShowInfo()
    {
        // Shows the stored strings as they are, with no number formatting.
        info_Transform.Find("Blood/Number").GetComponent<Text>().text = blood;
        info_Transform.Find("Attack/Number").GetComponent<Text>().text = attack;
        info_Transform.Find("Defend/Number").GetComponent<Text>().text = defend;
        info_Transform.Find("Speed/Number").GetComponent<Text>().text = speed;
    }

    /// <summary>
    /// Parsed with the current culture on every read. Setting a value does not update the labels.
    /// </summary>
    public float Blood
    {
        get
        {
            return float.Parse(blood);
        }

        set
        {
            blood = value.ToString();
        }
    }

    public float Attack
    {
        get
        {
            return float.Parse(attack);
        }

        set
        {
            attack = value.ToString();
        }
    }

    public float Defend
    {
        get
        {
            return float.Parse(defend);
        }

        set
        {
            defend = value.ToString();
        }
    }

    public float Speed
    {
        get
        {
            return float.Parse(speed);
        }

        set
        {
            speed = value.ToString();
        }
    }
}
