/*
 * Initialises one relic entry in Awake, registering it as the static instance and loading its
 * saved state through EquipContentLoad; clicking its name later shows the detail text.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Equip_ShengMingZhiShi : MonoBehaviour
{
    public static Equip_ShengMingZhiShi instance;

    private Transform m_Transform;

    private Button name_Button;

    private EquipItem item_Equip;

    private string scene_Name = "Equip_ShengMingZhiShi";
    private string game_Name = "生命之石";

    private string info = "提升圣物等级*血量成长*50点血量上限";

    private string detail = "【生命之石】树怪死后幻化成的蕴含着生命气息的石头，戴在身上可以提高血量上限\n来源于【树怪】";

    void Awake()
    {
        this.gameObject.AddComponent<Equip_ShengMingZhiShiData>();

        instance = this;

        m_Transform = this.gameObject.GetComponent<Transform>();

        name_Button = m_Transform.Find("Name").GetComponent<Button>();
        name_Button.onClick.AddListener(NameOnClick);

        item_Equip = new EquipItem(scene_Name,game_Name,info);

        //读本地存档，获取打开了的圣物，并标记为Get
        EquipContentLoad.instance.ReadEquipItem(this.gameObject, item_Equip);

    }


    /// <summary>
    /// Runs on each button click and only forwards the detail string, which is never changed within
    /// this class, so the same text appears every time.
    /// </summary>
    void NameOnClick()
    {
        UISwitchManage.instance.ShowDetail(detail);
    }

}
