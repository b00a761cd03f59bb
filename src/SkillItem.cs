/*
 * Plain data holder for a skill entry's scene name, display name, description and rank text. Each
 * value has a read-write property. Skill components build one and pass it to
 * SkillContentLoad.ReadSkillItem.
 */
using UnityEngine;

public class SkillItem
{
    string scene_Name;
    string game_Name;
    string info;
    string rank_Number;

    //在这里设置每个SkillItem具有的资源
    public SkillItem(string scene_Name, string game_Name, string info, string rank_Number)
    {
        // Stores all four values as given, with no checks.
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.info = info;
        this.rank_Number = rank_Number;
    }
    //减少重复代码
    public SkillItem(string scene_Name, string game_Name, string info)
    {
        // This shorter form leaves rank_Number null until Rank_Number is set.
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.info = info;
    }
    #region 获取值
    public string Scene_Name
    {
        get
        {
            return scene_Name;
        }

        set
        {
            scene_Name = value;
        }
    }
    public string Game_Name
    {
        get
        {
            return game_Name;
        }

        set
        {
            game_Name = value;
        }
    }
    public string Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
        }
    }
    /// <summary>
    /// The rank is held as text, not as a number.
    /// </summary>
    public string Rank_Number
    {
        get
        {
            return rank_Number;
        }

        set
        {
            rank_Number = value;
        }
    }
    #endregion
}
