/*
 * Fills every menu panel by calling each panel loader's static instance in turn. Those instances
 * are set in their Awake methods, so this must run after them.
 */
using UnityEngine;

public class MenuContentUILoad : MonoBehaviour
{
    public static MenuContentUILoad instance;

    void Awake()
    {
        instance = this;
    }
    public void LoadUI()
    {
        HeroContentLoad.instance.LoadHero();
        HelperContentLoad.instance.LoadHelper();
        BossContentLoad.instance.LoadBoss();
        SkillContentLoad.instance.LoadSkill();
        EquipContentLoad.instance.LoadEquip();
        GearContentLoad.instance.LoadGear();
    }
}
