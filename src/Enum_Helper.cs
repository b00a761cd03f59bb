/*
 * Enum_Helper holds six values, numbered 0 to 5 in order.
 */
using UnityEngine;

//佣兵
public enum Enum_Helper
{
    剑圣, 医师, 刺客,元素,幻术,格斗
}
