/*
 * Spawns the boss prefab under Canvas/BossBG, names it "Boss" and attaches Dare_Boss to that
 * background. BossBG must already exist, as created by HomeSceneLoad.LoadUI.
 */
using UnityEngine;

public class BossUILoad : MonoBehaviour
{
    public static BossUILoad instance;

    GameObject prefab_Boss;

    void Awake()
    {
        instance = this;

        prefab_Boss = Resources.Load<GameObject>("Load/Boss/Boss");
    }
    public void LoadBoss()
    {
        Transform content_Transform = GameObject.Find("Canvas/BossBG").GetComponent<Transform>();

        GameObject boss = Instantiate(prefab_Boss, content_Transform);
        boss.name = "Boss";
        GameObject.Find("Canvas/BossBG").AddComponent<Dare_Boss>();
    }
}
