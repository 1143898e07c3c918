/// <summary>
/// Maps C# names to achievement ID strings used when reporting progress to game services. Each
/// value is its name in uppercase. The literal "ACHIEVEMENT_29" passed by PetalFlowerObject equals
/// achievement_29, so either form reaches the same achievement.
/// </summary>
public static class GPGSIds
{
    public const string achievement_6 = "ACHIEVEMENT_6";
    public const string achievement_7 = "ACHIEVEMENT_7";
    public const string achievement_8 = "ACHIEVEMENT_8";
    public const string achievement_9 = "ACHIEVEMENT_9";
    public const string achievement_41 = "ACHIEVEMENT_41";
    public const string achievement_42 = "ACHIEVEMENT_42";
    public const string achievement_43 = "ACHIEVEMENT_43";
    public const string achievement_44 = "ACHIEVEMENT_44";
    /// <summary>
    /// The value keeps both trailing underscores, so it is distinct from achievement__ and
    /// achievement_.
    /// </summary>
    public const string achievement_tv__ = "ACHIEVEMENT_TV__";
    public const string achievement_10 = "ACHIEVEMENT_10";
    public const string achievement_11 = "ACHIEVEMENT_11";
    public const string achievement_12 = "ACHIEVEMENT_12";
    public const string achievement_13 = "ACHIEVEMENT_13";
    public const string achievement_14 = "ACHIEVEMENT_14";
    public const string achievement_15 = "ACHIEVEMENT_15";
    public const string achievement_16 = "ACHIEVEMENT_16";
    public const string achievement_17 = "ACHIEVEMENT_17";
    public const string achievement_18 = "ACHIEVEMENT_18";
    public const string achievement_19 = "ACHIEVEMENT_19";
    /// <summary>
    /// Declaration order carries no meaning; achievement_27 sits between 19 and 20.
    /// </summary>
    public const string achievement_27 = "ACHIEVEMENT_27";
    public const string achievement_20 = "ACHIEVEMENT_20";
    public const string achievement_21 = "ACHIEVEMENT_21";
    public const string achievement_22 = "ACHIEVEMENT_22";
    public const string achievement_23 = "ACHIEVEMENT_23";
    public const string achievement_24 = "ACHIEVEMENT_24";
    public const string achievement_25 = "ACHIEVEMENT_25";
    public const string achievement_26 = "ACHIEVEMENT_26";
    /// <summary>
    /// Differs from achievement_ and achievement only by trailing underscores; each is a separate
    /// ID string.
    /// </summary>
    public const string achievement__ = "ACHIEVEMENT__";
    public const string achievement_28 = "ACHIEVEMENT_28";
    public const string achievement_29 = "ACHIEVEMENT_29";
    /// <summary>
    /// One underscore after the prefix, making it a different ID from ACHIEVEMENT__ and
    /// ACHIEVEMENT.
    /// </summary>
    public const string achievement_ = "ACHIEVEMENT_";
    /// <summary>
    /// Longer names follow the same rule: the value is the name in uppercase.
    /// </summary>
    public const string achievement_life_is_a_game = "ACHIEVEMENT_LIFE_IS_A_GAME";
    public const string achievement_je_ne_veux_pas_travailler = "ACHIEVEMENT_JE_NE_VEUX_PAS_TRAVAILLER";
    public const string achievement_40 = "ACHIEVEMENT_40";
    /// <summary>
    /// The bare prefix with no suffix is an ID of its own.
    /// </summary>
    public const string achievement = "ACHIEVEMENT";
    public const string achievement_30 = "ACHIEVEMENT_30";
    public const string achievement_31 = "ACHIEVEMENT_31";
    public const string achievement_32 = "ACHIEVEMENT_32";
    public const string achievement_33 = "ACHIEVEMENT_33";
    public const string achievement_34 = "ACHIEVEMENT_34";
    public const string achievement_35 = "ACHIEVEMENT_35";
    public const string achievement_36 = "ACHIEVEMENT_36";
    public const string achievement_37 = "ACHIEVEMENT_37";
    public const string achievement_38 = "ACHIEVEMENT_38";
    public const string achievement_39 = "ACHIEVEMENT_39";
    public const string achievement_2 = "ACHIEVEMENT_2";
    public const string achievement_3 = "ACHIEVEMENT_3";
    public const string achievement_4 = "ACHIEVEMENT_4";
    public const string achievement_5 = "ACHIEVEMENT_5";
    public const string achievement_1 = "ACHIEVEMENT_1";
    public const string achievement_45 = "ACHIEVEMENT_45";
    public const string achievement_46 = "ACHIEVEMENT_46";
    public const string achievement_47 = "ACHIEVEMENT_47";
    public const string achievement_48 = "ACHIEVEMENT_48";
    public const string achievement_49 = "ACHIEVEMENT_49";
    public const string achievement_50 = "ACHIEVEMENT_50";
    public const string achievement_56 = "ACHIEVEMENT_56";
    public const string achievement_57 = "ACHIEVEMENT_57";
    public const string achievement_59 = "ACHIEVEMENT_59";

}
