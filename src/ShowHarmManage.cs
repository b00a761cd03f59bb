/*
 * Stores a toggle's on/off state in an XML file under the persistent data path and exposes it as
 * ShowOrHide. Awake creates the file with a true default if it is missing, then reads the stored
 * value into the toggle. Each later toggle change writes the new state back to the file.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml;

public class ShowHarmManage : MonoBehaviour
{
    public static ShowHarmManage instance;

    Transform m_Transform;

    Toggle m_Toggle;

    string data_Path;
    string data_Content = "<ShowHarmData><Bool>true</Bool></ShowHarmData>";

    void Awake()
    {
        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();
        m_Toggle = m_Transform.GetComponent<Toggle>();

        data_Path = Application.persistentDataPath + "/ShowHarmData.xml";

        // The listener is registered before DataRead runs. If the stored value differs from the
        // toggle's current state, setting isOn fires ToggleOnClick, which writes the same value
        // back to disk.
        m_Toggle.onValueChanged.AddListener(ToggleOnClick);

        // DataJudge must run before DataRead, since XmlDocument.Load throws when the file is
        // missing.
        DataJudge();
        DataRead();
    }
    void ToggleOnClick(bool now_Bool)
    {
        if (now_Bool == true)
        {
            DataSave();
            Debug.Log("true");
        }
        else
        {
            DataSave();
            Debug.Log("false");
        }
    }
    void DataJudge()
    {
        if (!File.Exists(data_Path))
        {
            File.WriteAllText(data_Path, data_Content);
        }
    }
    void DataSave()
    {
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.Load(data_Path);

        XmlNode root = xml.SelectSingleNode("ShowHarmData");

        XmlNodeList son = root.ChildNodes;

        // Only the first child of the root holds the flag. bool.ToString writes "True" or "False",
        // and bool.Parse in DataRead accepts either.
        son[0].InnerText = m_Toggle.isOn.ToString();

        xml.Save(data_Path);
    }
    void DataRead()
    {
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.Load(data_Path);

        XmlNode root = xml.SelectSingleNode("ShowHarmData");

        XmlNodeList son = root.ChildNodes;

        m_Toggle.isOn = bool.Parse(son[0].InnerText);
    }
    public bool ShowOrHide
    {
        get
        {
            return m_Toggle.isOn;
        }
    }
}
