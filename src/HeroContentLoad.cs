/*
 * Fills the hero panel with two clones, the Property prefab with Hero_Property and the Grow prefab
 * with Hero_Grow. Unlike the other lists, it sets no container height, and its lookup path starts
 * at Canvas.
 */
using UnityEngine;

public class HeroContentLoad : MonoBehaviour
{
    public static HeroContentLoad instance;
    GameObject prefab_Property;
    GameObject prefab_Grow;

    void Awake()
    {
        instance = this;

        prefab_Property = Resources.Load<GameObject>("Load/Content/Property");
        prefab_Grow = Resources.Load<GameObject>("Load/Content/Grow");
    }
    public void LoadHero()
    {
        Transform GoTransform=GameObject.Find("Canvas/MenuContent/HeroContent").GetComponent<Transform>();

        Instantiate(prefab_Property, GoTransform).AddComponent<Hero_Property>();

        Instantiate(prefab_Grow, GoTransform).AddComponent<Hero_Grow>();
    }
}
