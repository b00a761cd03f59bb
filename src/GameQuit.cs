/*
 * Quits the app when Escape is pressed twice within 1.5 seconds; the first press sets a flag,
 * shows a hint and schedules Bool_Quit to clear it.
 */
using UnityEngine;

public class GameQuit : MonoBehaviour
{
    private bool bool_Quit;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && bool_Quit)
        {
            Application.Quit();
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            bool_Quit = true;
            Invoke("Bool_Quit", 1.5f);
            UISwitchManage.instance.ShowDoTween("再按一次返回键可退出游戏");
        }
    }

    private void Bool_Quit()
    {
        bool_Quit = false;
    }
}
