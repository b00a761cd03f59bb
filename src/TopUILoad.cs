/*
 * Fills Canvas/Top with a Resource clone carrying Top_Resource and a VIP clone carrying Top_VIP,
 * in that child order, using prefabs cached in Awake.
 */
using UnityEngine;

public class TopUILoad : MonoBehaviour
{
    public static TopUILoad instance;
    GameObject prefab_Resource;
    GameObject prefab_VIP;

    void Awake()
    {
        instance = this;

        prefab_Resource = Resources.Load<GameObject>("Load/Top/Resource");
        prefab_VIP = Resources.Load<GameObject>("Load/Top/VIP");
    }
    public void LoadUI()
    {
        Transform Top = GameObject.Find("Canvas/Top").GetComponent<Transform>();

        Instantiate(prefab_Resource, Top).AddComponent<Top_Resource>();
        Instantiate(prefab_VIP, Top).AddComponent<Top_VIP>();
    }
}
