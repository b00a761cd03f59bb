/*
 * Enum_Type holds nine values, numbered 0 to 8 in order.
 */
using UnityEngine;

//游戏里的几大属性
public enum Enum_Type
{
    英雄, 佣兵, 魔物, 技能, 圣物,金币,水晶,装备,成长
}
