/*
 * Enum_Equip holds nine values, numbered 0 to 8 in order.
 */
using UnityEngine;

//圣物
public enum Enum_Equip
{
    幽灵之链, 黄金甲, 剧毒之刃, 力量拳套,  荣耀之剑,生命之石,火焰之心,魔晶球,心魔本源
}
