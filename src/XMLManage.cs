/*
 * Key-value storage over PlayerPrefs for the data classes, plus a delayed shutdown after a data
 * error notice.
 */
using System.Collections;
using UnityEngine;

public class XMLManage : MonoBehaviour
{
    public static XMLManage instance;

    private void Awake()
    {
        instance = this;
    }

    //数据读取
    public string DataRead(string key, string num)
    {
        // The first read of a key stores the given default, so later reads return the saved value
        // instead.
        if (!PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.SetString(key, num);
        }
        return PlayerPrefs.GetString(key);
    }

    //数据存储
    public void DataSave(string key, string num)
    {
        PlayerPrefs.SetString(key, num);
    }

    //数据异常
    public void DataBUG()
    {
        StartCoroutine(DataBugInfo());
    }

    /// <summary>
    /// Shows an error notice after 0.2 seconds, then quits the app 5 seconds later.
    /// </summary>
    private IEnumerator DataBugInfo()
    {
        yield return new WaitForSeconds(0.2f);
        UISwitchManage.instance.ShowDetail("数据异常，即将退出，请更新至最新版本，如有问题及时反馈");
        yield return new WaitForSeconds(5f);
        Application.Quit();
    }
}
