using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Central UI switcher and popup spawner. MenuSwitchInit must run first: FindAssign caches the
/// canvas, panel and tab lookups, loads the popup prefabs and wires each tab's click to show only
/// its panel, then the hero panel is shown. The Show methods then clone the popup prefabs, placing
/// details under the canvas and hints, rising text and combat labels under BossBG, and pass the
/// text to each clone's component.
/// </summary>
public class UISwitchManage : MonoBehaviour
{
    public static UISwitchManage instance;

    #region Pub_Variable
    //缓存预制体
    Transform canvas_Transform;
    /// <summary>
    /// Parent for hints, rising text and combat labels; Combat_HarmInfo offsets itself from this
    /// object's position.
    /// </summary>
    Transform bossBG_Transform;
    Transform menu_Transform;//菜单面板
    Transform menuContent_Transform;//菜单内容面板
    /// <summary>
    /// The four popup prefabs are loaded from Resources/Else in FindAssign.
    /// </summary>
    GameObject detail_GameObject;
    GameObject hint_GameObject;
    GameObject doTween_GameObject;
    GameObject combatHarm_GameObject;

    /// <summary>
    /// The six content panels; exactly one is active after any tab click.
    /// </summary>
    GameObject hero_GameObject;
    GameObject helper_GameObject;
    GameObject boss_GameObject;
    GameObject skill_GameObject;
    GameObject equip_GameObject;
    GameObject gear_GameObject;

    /// <summary>
    /// Tab buttons, which exist only after MenuUILoad.LoadMenuItem has run.
    /// </summary>
    Button hero_Button;
    Button helper_Button;
    Button boss_Button;
    Button skill_Button;
    Button equip_Button;
    Button gear_Button;
    #endregion

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 展示详情
    /// </summary>
    /// <param name="str">提示文字内容</param>
    public void ShowDetail(string str)
    {
        // Instantiating runs the clone's Awake first, so DetailManage has already cached its Info
        // text when InfoChange is called.
        GameObject go = Instantiate(detail_GameObject, canvas_Transform);
        DetailManage infoManage = go.GetComponent<DetailManage>();
        infoManage.InfoChange(str);
    }
    /// <summary>
    /// 显示操作提示
    /// </summary>
    /// <param name="str">提示文字内容</param>
    public void ShowHint(string str)
    {
        // The hint's 1.5-second lifetime starts inside InfoChange, right after spawning.
        GameObject go = Instantiate(hint_GameObject, bossBG_Transform);
        HintManage infoManage = go.GetComponent<HintManage>();
        infoManage.InfoChange(str);
    }


    public void ShowDoTween(string str)
    {
        // The clone's Awake has already started its rise before the text is set here.
        GameObject go = Instantiate(doTween_GameObject, bossBG_Transform);

        DoTweenManage doTweenManage = go.GetComponent<DoTweenManage>();
        doTweenManage.InfoChange(str);
    }
    public void ShowCombat_HarmInfo(string str,Color color)
    {
        // The clone has already moved and started its tween in Awake; this only sets the text and
        // colour.
        GameObject go = Instantiate(combatHarm_GameObject, bossBG_Transform);

        Combat_HarmInfo harmInfo = go.GetComponent<Combat_HarmInfo>();
        harmInfo.InfoChange(str, color);
    }
    /// <summary>
    /// Every field here is null until FindAssign runs, so no Show method or tab works before this
    /// call. Calling it twice would add each click listener a second time.
    /// </summary>
    public void MenuSwitchInit()
    {
        FindAssign();
        HeroOnClick();
    }

    /// <summary>
    /// Deactivating all six panels first means only the one activated afterward stays visible.
    /// </summary>
    private void HideAllContent()
    {
        hero_GameObject.SetActive(false);
        helper_GameObject.SetActive(false);
        boss_GameObject.SetActive(false);
        skill_GameObject.SetActive(false);
        equip_GameObject.SetActive(false);
        gear_GameObject.SetActive(false);
    }
    /// <summary>
    /// Each tab handler below follows the same hide-all-then-show-one pattern.
    /// </summary>
    void HeroOnClick()
    {
        HideAllContent();

        hero_GameObject.SetActive(true);
    }
    void HelperOnClick()
    {
        HideAllContent();

        helper_GameObject.SetActive(true);
    }
    void BossOnClick()
    {
        HideAllContent();

        boss_GameObject.SetActive(true);
    }
    void SkillOnClick()
    {
        HideAllContent();

        skill_GameObject.SetActive(true);
    }
    void EquipOnClick()
    {
        HideAllContent();

        equip_GameObject.SetActive(true);
    }
    void GearOnClick()
    {
        HideAllContent();

        gear_GameObject.SetActive(true);
    }

    private void FindAssign()
    {
        // GameObject.Find only finds active objects, so these paths must be active at init.
        canvas_Transform = GameObject.Find("Canvas").GetComponent<Transform>();
        bossBG_Transform = GameObject.Find("Canvas/BossBG").GetComponent<Transform>();

        menu_Transform = GameObject.Find("Canvas/Menu").GetComponent<Transform>();
        menuContent_Transform = GameObject.Find("Canvas/MenuContent").GetComponent<Transform>();
        detail_GameObject = Resources.Load<GameObject>("Else/UI_Detail");
        hint_GameObject = Resources.Load<GameObject>("Else/UI_Hint");
        doTween_GameObject = Resources.Load<GameObject>("Else/UI_DoTween");
        combatHarm_GameObject = Resources.Load<GameObject>("Else/Combat_HarmInfo");

        // Panels are found by child name under MenuContent, matching the paths the content loaders
        // fill.
        hero_GameObject = menuContent_Transform.Find("HeroContent").gameObject;
        helper_GameObject = menuContent_Transform.Find("HelperContent").gameObject;
        boss_GameObject = menuContent_Transform.Find("BossContent").gameObject;
        skill_GameObject = menuContent_Transform.Find("SkillContent").gameObject;
        equip_GameObject = menuContent_Transform.Find("EquipContent").gameObject;
        gear_GameObject = menuContent_Transform.Find("GearContent").gameObject;

        // These names must match MenuUILoad's scene_Name entries, or the lookup fails.
        hero_Button = menu_Transform.Find("Hero").GetComponent<Button>();
        helper_Button = menu_Transform.Find("Helper").GetComponent<Button>();
        boss_Button = menu_Transform.Find("Boss").GetComponent<Button>();
        skill_Button = menu_Transform.Find("Skill").GetComponent<Button>();
        equip_Button = menu_Transform.Find("Equip").GetComponent<Button>();
        gear_Button = menu_Transform.Find("Gear").GetComponent<Button>();

        // Listeners are added, never replaced, so each call adds another handler.
        hero_Button.onClick.AddListener(HeroOnClick);
        helper_Button.onClick.AddListener(HelperOnClick);
        boss_Button.onClick.AddListener(BossOnClick);
        skill_Button.onClick.AddListener(SkillOnClick);
        equip_Button.onClick.AddListener(EquipOnClick);
        gear_Button.onClick.AddListener(GearOnClick);
    }
}
