/*
 * Fills the boss list in the menu with nine entries and writes a boss's stats into an entry's text
 * fields. LoadBoss clones one prefab under MenuContent/BossContent/In and adds a different boss
 * component to each clone. It then resizes the container to fit. ReadBossItem writes a BossItem's
 * name and numbers into a given entry. Awake must run before either method, because it loads the
 * prefab. The MenuContent path must already exist in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BossContentLoad : MonoBehaviour
{
    public static BossContentLoad instance;

    GameObject prefab_Boss;

    void Awake()
    {
        instance = this;

        // Every Instantiate in LoadBoss clones this prefab.
        prefab_Boss = Resources.Load<GameObject>("Load/Content/BossItem");
    }
    public void LoadBoss()
    {
        RectTransform boss_Transform = GameObject.Find("MenuContent/BossContent/In").GetComponent<RectTransform>();

        GameObject boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_PiaoFuYouLing>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_XiaoEMo>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_LangRen>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_XueYuan>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_ShiRenHua>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_ShuGuai>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_HuoYanRen>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_MoWuShi>();
        boss = Instantiate(prefab_Boss, boss_Transform);
        boss.AddComponent<Boss_XinMo>();

        // Each row gets 222.5 units of height, so nine children make the content 2002.5 tall.
        // childCount counts every child, so a second call doubles both the rows and the height.
        boss_Transform.sizeDelta = new Vector2(boss_Transform.sizeDelta.x, boss_Transform.childCount * 222.5f);
    }

    public void ReadBossItem(GameObject go, BossItem item)
    {
        Transform go_Transform = go.GetComponent<Transform>();

        go.name = item.Scene_Name;
        go_Transform.Find("Name").GetComponent<Text>().text = item.Game_Name;
        // Values under 100,000,000 show in full with group separators, so "1234567" becomes
        // "1,234,567". Larger values switch to two-decimal scientific form, so 250000000 shows as
        // "2.50E+008". float.Parse throws on text that isn't a number.
        if (float.Parse(item.Property_Blood) < 100000000)
        {
            go_Transform.Find("Property/Blood/Number").GetComponent<Text>().text = float.Parse(item.Property_Blood).ToString("N0");
        }
        else
        {
            go_Transform.Find("Property/Blood/Number").GetComponent<Text>().text = float.Parse(item.Property_Blood).ToString("E2");
        }

        if (float.Parse(item.Property_Attack) < 100000000)
        {
            go_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = float.Parse(item.Property_Attack).ToString("N0");
        }
        else
        {
            go_Transform.Find("Property/Attack/Number").GetComponent<Text>().text = float.Parse(item.Property_Attack).ToString("E2");
        }
        // Defence and speed always use the full separated form and never switch to scientific
        // form.
        go_Transform.Find("Property/Defend/Number").GetComponent<Text>().text = float.Parse(item.Property_Defend).ToString("N0");
        go_Transform.Find("Property/Speed/Number").GetComponent<Text>().text = float.Parse(item.Property_Speed).ToString("N0");
    }
}
