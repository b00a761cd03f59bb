/*
 * Start runs after every Awake in the scene, so all loader instances already exist when LoadAllUI
 * uses them. MenuSwitchInit comes last because it looks up the tabs and panels those loaders
 * created.
 */
using UnityEngine;

public class UIResourceLoadManage : MonoBehaviour
{
    void Start()
    {
        LoadAllUI();

        UISwitchManage.instance.MenuSwitchInit();
    }
    private void LoadAllUI()
    {
        HomeSceneLoad.instance.LoadUI();
        TopUILoad.instance.LoadUI();
        BossUILoad.instance.LoadBoss();
        MenuContentUILoad.instance.LoadUI();
        MenuUILoad.instance.LoadMenuItem();
    }
}
