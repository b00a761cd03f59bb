/*
 * Enum_Skill holds five values, numbered 0 to 4 in order.
 */
using UnityEngine;

//技能
public enum Enum_Skill
{
    雷电淬体, 回春术, 嗜血一击,疾速,生财有道
}
