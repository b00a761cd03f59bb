/// <summary>
/// Holds one helper's names, rank, skill, attack, speed and cost as plain strings, each with a
/// get/set property over its own field. The full constructor takes values in the order rank, skill,
/// attack, speed, cost, which differs from the order the properties are declared in. The
/// three-argument form sets only the names and skill, so the other four properties read as null
/// until assigned. No value is parsed or range-checked, so numeric fields such as cost can hold any
/// text, including empty strings.
/// </summary>
public class HelperItem
{
    private string scene_Name;

    private string game_Name;

    private string rank_Number;

    private string skill;

    private string property_Attack;

    private string property_Speed;

    private string cost_Number;

    public HelperItem(string scene_Name, string game_Name, string rank_Number, string skill,string property_Attack,string property_Speed,string cost_Number)
    {
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.rank_Number = rank_Number;
        this.skill = skill;
        this.property_Attack = property_Attack;
        this.property_Speed = property_Speed;
        this.cost_Number = cost_Number;
    }

    /// <summary>
    /// Leaves rank_Number, property_Attack, property_Speed and cost_Number null; callers must set
    /// them before reading them as text.
    /// </summary>
    public HelperItem(string scene_Name, string game_Name,  string skill)
    {
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.skill = skill;
    }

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

    public string Skill
    {
        get
        {
            return skill;
        }

        set
        {
            skill = value;
        }
    }

    public string Property_Attack
    {
        get
        {
            return property_Attack;
        }

        set
        {
            property_Attack = value;
        }
    }

    public string Cost_Number
    {
        get
        {
            return cost_Number;
        }

        set
        {
            cost_Number = value;
        }
    }

    public string Property_Speed
    {
        get
        {
            return property_Speed;
        }

        set
        {
            property_Speed = value;
        }
    }
}
