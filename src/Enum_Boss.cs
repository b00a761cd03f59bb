/*
 * Enum_Boss holds nine values, numbered 0 to 8 in order.
 */
using UnityEngine;

//魔物
public enum Enum_Boss
{
    漂浮幽灵, 小恶魔, 狼人, 雪猿, 食人花,树怪,火焰人,魔巫师,心魔
}
