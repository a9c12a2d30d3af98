/// <summary>
/// Holds one equipment's attribute values at one rank, plus the coin and card cost, and keeps
/// static starting and maximum values for every attribute, shared by all instances. The ratio
/// methods first call Init, which reads those statics from GameConfigurations once, and then divide
/// an attribute by its configured maximum. currentRatio uses this instance's own values, nextRatio
/// asks EquipManager for the same equipment at rank + 1, and maxRatio asks it for the top level.
/// GetString caches localized labels indexed by AttrName, Add sums another instance into this one,
/// and SetZero clears the attribute values.
/// </summary>
public class EquipUpAttr
{
    /// <summary>
    /// equipId and rank are the lookup keys nextRatio and maxRatio pass to EquipManager, so they
    /// must be set before those are called.
    /// </summary>
    public uint equipId;
    public int rank;
    public int power;
    public int reaction;
    public int accuracy;
    public int leftCurl;
    public int rightCurl;
    public int elevation;
    public int diving;
    public int endurance;
    public int initialPassion;
    public int sideStep;
    public int ballHolding;
    public int passionIncrease;
    public int speedChart;
    /// <summary>
    /// The max_ and init_ statics are shared by all instances and stay 0 until Init runs.
    /// </summary>
    public static int max_power = 0;
    public static int max_reaction;
    public static int max_accuracy;
    public static int max_leftCurl;
    public static int max_rightCurl;
    public static int max_elevation;
    public static int max_diving;
    public static int max_endurance;
    public static int max_initialPassion;
    public static int max_sideStep;
    public static int max_ballHolding;
    public static int max_passionIncrease;
    public static int max_speedChart;
    public static int init_power;
    public static int init_reaction;
    public static int init_accuracy;
    public static int init_leftCurl;
    public static int init_rightCurl;
    public static int init_elevation;
    public static int init_diving;
    public static int init_endurance;
    public static int init_initialPassion;
    public static int init_sideStep;
    public static int init_ballHolding;
    public static int init_passionIncrease;
    public static int init_speedChart;

    public int coinCost;
    public int cardCost;

    /// <summary>
    /// Filled on the first GetString call and reused afterwards, so labels keep the text
    /// TextManager returned at that moment.
    /// </summary>
    public static string[] names;

    /// <summary>
    /// POWER through PASSION_INCREASE take the values 0 to 8 and line up with the nine labels
    /// GetString builds; ACCURACY, BALL_HOLDING, INITIAL_PASSION and SPEED_CHART come after
    /// ATTR_COUNT and take 10 to 13.
    /// </summary>
    public enum AttrName
    {
        POWER,
        REACTION,
        LEFTCURL,
        RIGHTCURL,
        ELEVATION,
        SIDE_STEP,
        DIVING,
        ENDURANCE,
        PASSION_INCREASE,
        ATTR_COUNT,
        ACCURACY,
        BALL_HOLDING,
        INITIAL_PASSION,
        SPEED_CHART,
        // Other names for the count of labelled attributes.
        Total = ATTR_COUNT,
        Default_9 = ATTR_COUNT
    }

    /// <summary>
    /// Equals 9, the number of attributes that have a label in GetString.
    /// </summary>
    public const int ATTRS_TOTAL = (int)AttrName.ATTR_COUNT;

    /// <summary>
    /// Guards Init so the configuration is read only once for the whole program run.
    /// </summary>
    private static bool inited = false;

    private static void Init()
    {
        if (inited)
        {
            return;
        }

        // The flag is raised before the reads, so a later call returns at once even if a read
        // below fails.
        inited = true;

        init_power = GameConfigurations.Instance.GetMyConfig<int>("Stat_Power");
        init_reaction = GameConfigurations.Instance.GetMyConfig<int>("Stat_Reaction");
        init_accuracy = GameConfigurations.Instance.GetMyConfig<int>("Stat_Accuracy");
        init_leftCurl = GameConfigurations.Instance.GetMyConfig<int>("Stat_LeftCurl");
        init_rightCurl = GameConfigurations.Instance.GetMyConfig<int>("Stat_RightCurl");
        init_elevation = GameConfigurations.Instance.GetMyConfig<int>("Stat_Elevation");
        init_diving = GameConfigurations.Instance.GetMyConfig<int>("Stat_Diving");
        init_endurance = GameConfigurations.Instance.GetMyConfig<int>("Stat_Endurance");
        init_initialPassion = GameConfigurations.Instance.GetMyConfig<int>("Stat_InitialPassion");
        init_sideStep = GameConfigurations.Instance.GetMyConfig<int>("Stat_Sidestep");
        init_ballHolding = GameConfigurations.Instance.GetMyConfig<int>("Stat_BallHolding");
        init_passionIncrease = GameConfigurations.Instance.GetMyConfig<int>("Stat_PassionIncrease");
        max_power = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxPower");
        max_reaction = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxReaction");
        max_accuracy = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxAccuracy");
        max_leftCurl = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxLeftCurl");
        max_rightCurl = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxRightCurl");
        max_elevation = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxElevation");
        max_diving = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxDiving");
        max_endurance = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxEndurance");
        max_initialPassion = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxInitialPassion");
        max_sideStep = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxSidestep");
        max_ballHolding = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxBallHolding");
        max_passionIncrease = GameConfigurations.Instance.GetMyConfig<int>("Stat_MaxPassionIncrease");
    }

    /// <summary>
    /// Builds the label array on the first call, then returns the entry at the enum's integer
    /// value.
    /// </summary>
    public static string GetString(AttrName e) 
    {
        if (names == null)
        {
            names = new string[]{
                (string)Singleton<TextManager>.Instance["TXT_00018"],
                (string)Singleton<TextManager>.Instance["TXT_00019"],
                (string)Singleton<TextManager>.Instance["TXT_00021"],
                (string)Singleton<TextManager>.Instance["TXT_00022"],
                (string)Singleton<TextManager>.Instance["TXT_00023"],
                (string)Singleton<TextManager>.Instance["TXT_00024"],
                (string)Singleton<TextManager>.Instance["TXT_00025"],
                (string)Singleton<TextManager>.Instance["TXT_00027"],
                (string)Singleton<TextManager>.Instance["TXT_00029"]
            };
        }
        // Only values 0 to 8 have an entry; the attributes numbered after ATTR_COUNT lie past the
        // end of the nine-element array.
        return names[(int)e]; 
    }

    /// <summary>
    /// Returns this instance's value as a fraction of the configured maximum, for example power 30
    /// with max_power 120 gives 0.25; attributes not in the switch give 0.
    /// </summary>
    public float currentRatio(AttrName e)
    {
        Init();
        float ratio = 0.0f;
        switch (e) 
        { 
            case AttrName.POWER:
                // The numerator is cast to float, so a zero maximum yields Infinity or NaN instead
                // of throwing.
                ratio = (float)power / max_power;
                break;
            case AttrName.REACTION:
                ratio = (float)reaction / max_reaction;
                break;
            case AttrName.ACCURACY:
                ratio = (float)accuracy / max_accuracy;
                break;
            case AttrName.LEFTCURL:
                ratio = (float)leftCurl / max_leftCurl;
                break;
            case AttrName.RIGHTCURL:
                ratio = (float)rightCurl / max_rightCurl;
                break;
            case AttrName.ELEVATION:
                ratio = (float)elevation / max_elevation;
                break;
            case AttrName.DIVING:
                ratio = (float)diving / max_diving;
                break;
            case AttrName.ENDURANCE:
                ratio = (float)endurance / max_endurance;
                break;
            case AttrName.INITIAL_PASSION:
                ratio = (float)initialPassion / max_initialPassion;
                break;
            case AttrName.PASSION_INCREASE:
                ratio = (float)passionIncrease / max_passionIncrease;
                break;
            case AttrName.BALL_HOLDING:
                ratio = (float)ballHolding / max_ballHolding;
                break;
            case AttrName.SPEED_CHART:
                ratio = (float)speedChart / max_speedChart;
                break;
            case AttrName.SIDE_STEP:
                ratio = (float)sideStep / max_sideStep;
                break;
        }

        return ratio;
    }

    public float nextRatio(AttrName e)
    {
        Init();
        float ratio = 0.0f;

        // The rank + 1 entry comes from EquipManager, so the result describes the next upgrade,
        // not this instance's own values.
        EquipUpAttr attr = EquipManager.Instance.GetAttribute(equipId, rank + 1);

        switch (e)
        {
            case AttrName.POWER:
                ratio = (float)attr.power / max_power;
                break;
            case AttrName.REACTION:
                ratio = (float)attr.reaction / max_reaction;
                break;
            case AttrName.ACCURACY:
                ratio = (float)attr.accuracy / max_accuracy;
                break;
            case AttrName.LEFTCURL:
                ratio = (float)attr.leftCurl / max_leftCurl;
                break;
            case AttrName.RIGHTCURL:
                ratio = (float)attr.rightCurl / max_rightCurl;
                break;
            case AttrName.ELEVATION:
                ratio = (float)attr.elevation / max_elevation;
                break;
            case AttrName.DIVING:
                ratio = (float)attr.diving / max_diving;
                break;
            case AttrName.ENDURANCE:
                ratio = (float)attr.endurance / max_endurance;
                break;
            case AttrName.INITIAL_PASSION:
                ratio = (float)attr.initialPassion / max_initialPassion;
                break;
            case AttrName.PASSION_INCREASE:
                ratio = (float)attr.passionIncrease / max_passionIncrease;
                break;
            case AttrName.BALL_HOLDING:
                ratio = (float)attr.ballHolding / max_ballHolding;
                break;
            case AttrName.SPEED_CHART:
                ratio = (float)attr.speedChart / max_speedChart;
                break;
            case AttrName.SIDE_STEP:
                ratio = (float)attr.sideStep / max_sideStep;
                break;
        }

        return ratio;
    }

    public float maxRatio(AttrName e)
    {
        Init();
        float ratio = 0.0f;

        // Uses the top-level entry for this equipId, so the bar can show how far the item can
        // grow.
        EquipUpAttr attr = EquipManager.Instance.GetMaxLvAttribute(equipId);

        switch (e)
        {
            case AttrName.POWER:
                ratio = (float)attr.power / max_power;
                break;
            case AttrName.REACTION:
                ratio = (float)attr.reaction / max_reaction;
                break;
            case AttrName.ACCURACY:
                ratio = (float)attr.accuracy / max_accuracy;
                break;
            case AttrName.LEFTCURL:
                ratio = (float)attr.leftCurl / max_leftCurl;
                break;
            case AttrName.RIGHTCURL:
                ratio = (float)attr.rightCurl / max_rightCurl;
                break;
            case AttrName.ELEVATION:
                ratio = (float)attr.elevation / max_elevation;
                break;
            case AttrName.DIVING:
                ratio = (float)attr.diving / max_diving;
                break;
            case AttrName.ENDURANCE:
                ratio = (float)attr.endurance / max_endurance;
                break;
            case AttrName.INITIAL_PASSION:
                ratio = (float)attr.initialPassion / max_initialPassion;
                break;
            case AttrName.PASSION_INCREASE:
                ratio = (float)attr.passionIncrease / max_passionIncrease;
                break;
            case AttrName.BALL_HOLDING:
                ratio = (float)attr.ballHolding / max_ballHolding;
                break;
            case AttrName.SPEED_CHART:
                ratio = (float)attr.speedChart / max_speedChart;
                break;
            case AttrName.SIDE_STEP:
                ratio = (float)attr.sideStep / max_sideStep;
                break;
        }

        return ratio;
    }


    /// <summary>
    /// Returns the raw attribute value rather than a ratio; it needs no Init because no maximum is
    /// involved.
    /// </summary>
    public int currentAttr(AttrName e)
    {
        switch (e) 
        { 
            case AttrName.POWER:
                return power;
            case AttrName.REACTION:
                return reaction;
            case AttrName.ACCURACY:
                return accuracy;
            case AttrName.LEFTCURL:
                return leftCurl;
            case AttrName.RIGHTCURL:
                return rightCurl;
            case AttrName.ELEVATION:
                return elevation;
            case AttrName.DIVING:
                return diving;
            case AttrName.ENDURANCE:
                return endurance;
            case AttrName.INITIAL_PASSION:
                return initialPassion;
            case AttrName.PASSION_INCREASE:
                return passionIncrease;
            case AttrName.BALL_HOLDING:
                return ballHolding;
            case AttrName.SPEED_CHART:
                return speedChart;
            case AttrName.SIDE_STEP:
                return sideStep;
        }
        // ATTR_COUNT or any value outside the switch falls through to 0.
        return 0;
    }

	/// <summary>
	/// Sums every attribute and both costs from e into this instance, leaving equipId and rank
	/// alone; for example power 10 plus e.power 5 gives 15.
	/// </summary>
	public void Add(EquipUpAttr e)
	{
        power += e.power;
		reaction += e.reaction;
		accuracy += e.accuracy;
		leftCurl += e.leftCurl;
		rightCurl += e.rightCurl;
		elevation += e.elevation;
		diving += e.diving;
		endurance += e.endurance;
		initialPassion += e.initialPassion;
		sideStep += e.sideStep;
		ballHolding += e.ballHolding;
		speedChart += e.speedChart;
        passionIncrease += e.passionIncrease;
        coinCost += e.coinCost;
        cardCost += e.cardCost;
	}

    /// <summary>
    /// Clears twelve attributes but leaves speedChart, coinCost, cardCost, equipId and rank as they
    /// are, so a following Add sums costs on top of the existing ones.
    /// </summary>
    internal void SetZero()
    {
        power = 0;
        reaction = 0;
        accuracy = 0;
        leftCurl = 0;
        rightCurl = 0;
        elevation = 0;
        diving = 0;
        endurance = 0;
        initialPassion = 0;
        sideStep = 0;
        ballHolding = 0;
        passionIncrease = 0;
    }
}
