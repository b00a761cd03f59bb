/*
 * Builds the home screen by cloning four prefabs under the Canvas, in the order Top, BossBG,
 * MenuContent, Menu. Awake finds the Canvas and loads the prefabs, so LoadUI can only run after
 * it.
 */
using UnityEngine;

public class HomeSceneLoad : MonoBehaviour
{
    Transform canvas_Transform;

    GameObject prefab_Top;
    GameObject prefab_BossBG;
    GameObject prefab_MenuContent;
    GameObject prefab_Menu;

    public static HomeSceneLoad instance;

    void Awake()
    {
        canvas_Transform = GameObject.Find("Canvas").GetComponent<Transform>();

        prefab_Top = Resources.Load<GameObject>("Load/HomeScene/Top");
        prefab_BossBG = Resources.Load<GameObject>("Load/HomeScene/BossBG");
        prefab_MenuContent = Resources.Load<GameObject>("Load/HomeScene/MenuContent");
        prefab_Menu = Resources.Load<GameObject>("Load/HomeScene/Menu");

        instance = this;
    }
    public void LoadUI()
    {
        GameObject top = Instantiate(prefab_Top, canvas_Transform);
        // Each clone is renamed because Instantiate appends "(Clone)". Other scripts look these
        // objects up by plain paths such as "Canvas/BossBG" and "MenuContent/BossContent/In".
        top.name = "Top";
        GameObject bossBG = Instantiate(prefab_BossBG, canvas_Transform);
        bossBG.name = "BossBG";
        GameObject menuContent = Instantiate(prefab_MenuContent, canvas_Transform);
        menuContent.name = "MenuContent";
        // Sibling order sets UI draw order, so Menu, added last, renders over the others.
        GameObject menu = Instantiate(prefab_Menu, canvas_Transform);
        menu.name = "Menu";
    }
}
