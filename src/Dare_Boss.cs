/*
 * Drives hero attacks in the battle scene. Both the Button click and a repeating timer call
 * BossButtonOnClick, while a faster timer resets hero_Attack. Each accepted call sends the hero's
 * attack value to Combat_Boss and adds bonus experience.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 战斗场景中的Boss控制组件
/// </summary>
public class Dare_Boss : MonoBehaviour {
    public static Dare_Boss instance = null;
    /// <summary>
    /// This is static and false by default, so neither clicks nor the timer attack until other code
    /// sets it to true.
    /// </summary>
    public static bool auto_Attack;

    Transform m_Transform;
    Button bossBG_Button;

    bool hero_Attack = true;

    void Awake() {

        // Boss挂载组件——BossData
        gameObject.AddComponent<BossData>();

        instance = this;

        m_Transform = gameObject.GetComponent<Transform>();

        bossBG_Button = gameObject.GetComponent<Button>();
        bossBG_Button.onClick.AddListener(BossButtonOnClick);

        // The first call comes after 1 s, then one every 0.2 s. AttackReset runs every 0.05 s, so
        // after each attack any further call is dropped until the next reset.
        InvokeRepeating("BossButtonOnClick", 1, 0.2f);

        InvokeRepeating("AttackReset", 1, 0.05f);
    }

    /// <summary>
    /// Boss按钮响应，点击Boss后触发战斗
    /// </summary>
    void BossButtonOnClick() {

        // 当Boss血量不为0时，即Boss存活时有效
        if (BossData.instance.Blood_Now != 0 && auto_Attack) {

            // 通过Combat_Boss进行战斗，并将英雄的攻击
            // 值传入
            if (hero_Attack) {
                Combat_Boss.instance.Combat_Defend(Hero_PropertyData.instance.Attack);

                // 每次攻击Boss增加额外的经验值作为奖励
                float randomNumber = Random.Range(1f,
                    Hero_PropertyData.instance.Rank * 10f) + 30;

                // Random.Range with float arguments includes both ends. At Rank 3 the roll is 1 to
                // 30; adding 30 gives 31 to 60, which is rounded before being added.
                Hero_PropertyData.instance.Hero_ExpAdd(Mathf.Round(randomNumber));

                hero_Attack = false;

            }
            
        }

    }

    void AttackReset() {
        hero_Attack = true;
    }
}
