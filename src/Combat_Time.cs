/*
 * Measures the current fight's duration and keeps it in an XML file under the persistent data
 * path. Awake creates the file if absent, loads the stored time, and starts a tick. Every 0.1 s
 * the tick adds 0.1 and rewrites the file. Time_0 resets the count for a new fight, and Num_Time
 * exposes it formatted for display.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class Combat_Time : MonoBehaviour {
    public static Combat_Time instance;
    
    float num_Time;
    
    string data_Path;
    /// <summary>
    /// Default file body with one Time element starting at 0.
    /// </summary>
    string data_Content="<Combat_Time><Time>0</Time></Combat_Time>";
    
    void Awake(){
        instance=this;
        // The file must exist before DataRead loads it, hence this order.
        DataJudge();
        DataRead();
        StartTime();
    }
    void StartTime(){
        // Starts after 1 s, then repeats every 0.1 s; each tick also saves, so the file is
        // rewritten ten times a second.
        InvokeRepeating("TimeAdd",1,0.1f);
    }
    void TimeAdd(){
        num_Time+=0.1f;
        DataSave();
    }
    public void Time_0(){
        num_Time=0;
        DataSave();
    }
    void DataJudge(){
        data_Path=Application.persistentDataPath+"/Combat_Time.xml";
        if(!File.Exists(data_Path)){
            File.WriteAllText(data_Path,data_Content);
        }
    }
    public void DataSave(){
        XmlDocument xml=new XmlDocument();
        xml.XmlResolver=null;
        xml.Load(data_Path);
        XmlNode xmlNode=xml.SelectSingleNode("Combat_Time");
        XmlNodeList xmlNodeList=xmlNode.ChildNodes;
        
        // Writes into the first child of the root, which the default content makes the Time
        // element.
        xmlNodeList[0].InnerText=num_Time.ToString();
        
        xml.Save(data_Path);
    }
    void DataRead(){
        XmlDocument xml=new XmlDocument();
        xml.XmlResolver=null;
        xml.Load(data_Path);
        XmlNode xmlNode=xml.SelectSingleNode("Combat_Time");
        XmlNodeList xmlNodeList=xmlNode.ChildNodes;
        
        // Read back with float.Parse, matching the ToString used in DataSave.
        num_Time=float.Parse(xmlNodeList[0].InnerText);
    }
    
    /// <summary>
    /// Shown with one decimal place and group separators, e.g. 12.3.
    /// </summary>
    public string Num_Time{
        get{
            return num_Time.ToString("N1");
        }
    }
}
