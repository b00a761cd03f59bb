/*
 * Forces portrait orientation and, 1.1 seconds after Awake, checks persistent data for
 * StartPlot.xml. If the file is missing, a coroutine types the intro text into a UI_Plot clone one
 * character every 0.1 seconds, holds it for 3 seconds and fades it out. It then writes the file so
 * the intro is skipped on later launches.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class ShowPlot : MonoBehaviour 
{
    public static ShowPlot instance;

    RectTransform canvas_RectTransform;

    string start_Plot= "传说中，魔界中的魔物不断的侵袭着人类大陆，后来一位勇者前去讨伐，勇者击败了魔物中最强大的魔龙，从此大陆才变得平静安详，而勇者也隐姓埋名隐藏在了山林之中，如今，大陆还是依然的平静安详，一直到魔物再次来袭，而传说中的勇者并没有出现，那些魔物不断的侵略占领大陆上的土地，奴隶着人类为它们工作，因人类体质弱小，个人很难抵抗魔物的侵略，一时间整个大陆变得动荡起来，为了生存下去，人类开始建立起了各种势力团结起来抵抗魔物，魔物的侵袭最终引起了隐藏在山林之中勇者的后代的注意，而你，作为一位勇者的后代，需要身负起守护大陆的责任，你要做的就是不断的击杀各种魔物提升实力，招募或升级强大的佣兵和你一起对抗魔物，最终打败魔物的首领，把它们从这块大陆上驱逐出去";
    string end_Plot;

    string start_Path;
    string end_Path;

    GameObject plot_GameObject;
    void Awake()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.autorotateToPortrait = true;                //是否自动竖屏
        Screen.autorotateToPortraitUpsideDown = false;    //是否自动倒竖屏
        Screen.autorotateToLandscapeLeft = false;         //是否自动横屏
        Screen.autorotateToLandscapeRight = false;        //是否自动倒横屏

        instance = this;

        canvas_RectTransform = GameObject.Find("Canvas").GetComponent<RectTransform>();

        start_Path = Application.persistentDataPath + "/StartPlot.xml";
        end_Path = Application.persistentDataPath + "/EndPlot.xml";

        plot_GameObject = Resources.Load<GameObject>("Else/UI_Plot");

        // Invoke calls the method by name, so renaming StartJudge breaks this call without a
        // compile error.
        Invoke("StartJudge", 1.1f);
    }
    void StartJudge()
    {
        // Only the file's existence matters; its content is never read.
        if (!System.IO.File.Exists(start_Path))
        {
            StartCoroutine(ShowStartPlot());
        }
    }
    IEnumerator ShowStartPlot()
    {
        yield return new WaitForSeconds(0.01f);

        GameObject go = Instantiate(plot_GameObject, canvas_RectTransform);
        Text go_Text = go.GetComponent<Transform>().Find("Info").GetComponent<Text>();
        go_Text.text = string.Empty;

        // Typing time grows with text length: 0.1 seconds per character.
        for (int i = 0; i < start_Plot.Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            go_Text.text += start_Plot[i];
        }

        yield return new WaitForSeconds(3f);

        // Both fades reach transparent black after 3 seconds, while Destroy fires at 5, so the
        // object lingers invisible for 2 seconds.
        go.GetComponent<Image>().DOColor(new Color(0, 0, 0, 0),3f);
        go_Text.DOColor(new Color(0, 0, 0, 0),3f);

        Destroy(go, 5f);

        // The file is written only after typing has finished, so leaving mid-intro shows it again
        // on the next launch.
        System.IO.File.WriteAllText(start_Path, start_Plot);
    }
}
