/// <summary>
/// Holds string values, one per named field, whose prefixes (bgm_, sfx_, slotmachine_, per-game
/// tags such as jc_, gd_ or rlt_) group them by slot machine, feature, minigame, lobby screen or
/// table game. There are no methods, no instance members and no call order; callers only read
/// fields. Most fields are const, so their values are fixed at compile time and copied into every
/// caller. The two collect (SFX_TD_) and minigame (SFX_AB_) blocks instead hold plain static
/// strings read at run time. Many fields in different blocks hold identical strings, so equality
/// checks cannot tell them apart.
/// </summary>
public class SoundKeys
{
	/// <summary>
	/// The value carries the bgm_ prefix shared by the theme keys below, not a prefix taken from
	/// the AMB_ in the name, so a text search for the stored key must look for bgm_slotmachine.
	/// </summary>
	public const string AMB_SLOTMACHINE = "bgm_slotmachine";
	/// <summary>
	/// SFX_AR_BGM and SFX_BBB_BGM hold this same "bgm_theme" string. Equal strings compare equal,
	/// so a lookup by value cannot tell which field a caller used, and editing this literal leaves
	/// those copies unchanged.
	/// </summary>
	public const string BGM_THEME_MACHINE = "bgm_theme";
	/// <summary>
	/// SFX_AR_BGM_SCATTER and SFX_BBB_BGM_SCATTER repeat this exact value.
	/// </summary>
	public const string BGM_THEME_SCATTER = "bgm_theme_scatter";
	/// <summary>
	/// SFX_SHJ_MINIGAME_BONUS_BGM holds the same "bgm_theme_bonus" string, so the two fields act as
	/// one key.
	/// </summary>
	public const string BGM_THEME_BONUS = "bgm_theme_bonus";
	/// <summary>
	/// SFX_BBB_BGM_AMBIENT repeats this value. SFX_VR_AMBIENCE ends in "ambience", not "ambient",
	/// so it is a separate key.
	/// </summary>
	public const string BGM_THEME_AMBIENT = "bgm_theme_ambient";
	public const string BGM_THEME_SUPER_SPIN = "bgm_theme_super_spin";
	public const string BGM_THEME_FREESPIN_GAME = "bgm_theme_freespin_game";

	/// <summary>
	/// SFX_AR_WIN repeats this value, and SFX_AR_WILD repeats the next one.
	/// </summary>
	public const string SFX_THEME_WIN = "sfx_theme_win";
	public const string SFX_THEME_WILD = "sfx_theme_wild";
	/// <summary>
	/// Each wild variant extends the "sfx_theme_wild" string with its own suffix. Under exact
	/// string comparison it is a key of its own, not a sub-case of SFX_THEME_WILD.
	/// </summary>
	public const string SFX_THEME_WILD_RANDOM = "sfx_theme_wild_random";
	public const string SFX_THEME_WILD_ROLLING = "sfx_theme_wild_rolling";
	public const string SFX_THEME_WILD_MERGING = "sfx_theme_wild_merging";
	public const string SFX_THEME_WILD_EXPANDING = "sfx_theme_wild_expanding";
	public const string SFX_THEME_WILD_CONNECTING = "sfx_theme_wild_connecting";
	public const string SFX_THEME_WILD_CONNECTING_ACTIVATOR = "sfx_theme_wild_connecting_activator";
	public const string SFX_INSTANTPRIZE_WIN = "sfx_instantprize_win";
	/// <summary>
	/// SFX_AR_BONUS_ACHIEVED and SFX_AR_SCATTER_ACHIEVED repeat this value and the next.
	/// </summary>
	public const string SFX_BONUS_ACHIEVED = "sfx_bonus_achieved";
	public const string SFX_SCATTER_ACHIEVED = "sfx_scatter_achieved";
	public const string SFX_JOKER_ACHIEVED = "sfx_joker_achieved";
	public const string SFX_COLLECTIBLE_ACHIEVED = "sfx_collectible_achieved";
	public const string SFX_JOKER_SELECTED = "sfx_joker_selected";
	public const string SFX_MINIGAME_AMBIENCE = "sfx_minigame_ambience";
	/// <summary>
	/// From here through the SFX_AB_ block the fields are static and not readonly, unlike the
	/// constants around them. They are set when the type is first used, any code may assign them
	/// new values that all later readers see, and they cannot serve as case labels, attribute
	/// arguments or default parameter values. Because they are read at run time, a changed literal
	/// reaches other assemblies without recompiling them.
	/// </summary>
	public static string SFX_TD_COLLECT_ACHIEVED = "sfx_collect_achieved";
	public static string SFX_TD_INTRO = "sfx_collect_intro";
	public static string SFX_TD_OUTRO = "sfx_collect_outro";
	/// <summary>
	/// This value starts with td_ rather than the sfx_collect_ prefix its neighbours share, so a
	/// search on sfx_collect_ will not find it.
	/// </summary>
	public static string SFX_TD_SELECT = "td_collect_selected";
	public static string SFX_TD_SELECTION = "sfx_collect_seleection";
	
	public static string SFX_AB_ALIEN_LOSE = "sfx_minigame_alien_fail";
	public static string SFX_AB_ALIEN_WIN = "sfx_minigame_alien_win";
	public static string SFX_AB_MINIGAME_LOSE = "sfx_minigame_defeat";
	public static string SFX_AB_GALAXY_LOSE = "sfx_minigame_galaxy_fail";
	public static string SFX_AB_GALAXY_WIN = "sfx_minigame_galaxy_win";
	/// <summary>
	/// SFX_SDB_MINIGAME_INTRO and SFX_WF_MINIGAME_INTRO hold the same "sfx_minigame_intro" string.
	/// </summary>
	public static string SFX_AB_MINIGAME_INTRO = "sfx_minigame_intro";
	public static string SFX_AB_PLANET_LOSE = "sfx_minigame_planet_fail";
	public static string SFX_AB_PLANET_WIN = "sfx_minigame_planet_win";
	public static string SFX_AB_SHIP_LOSE = "sfx_minigame_ship_fail";
	public static string SFX_AB_SHIP_WIN = "sfx_minigame_ship_win";
	/// <summary>
	/// The "sfx_minigame_win" string here is also held by the GG, STE, FWM and WF win constants.
	/// Because this field is static rather than const, a switch can mix it with any one of them
	/// only through pattern or if comparisons, never as two case labels.
	/// </summary>
	public static string SFX_AB_MINIGAME_WIN = "sfx_minigame_win";

	/// <summary>
	/// These three values are distinct from the slotmachine_bonus1 to 3 keys further down, despite
	/// the matching numbers.
	/// </summary>
	public const string SFX_JC_BONUS_1 = "jc_bonus1";
	public const string SFX_JC_BONUS_2 = "jc_bonus2";
	public const string SFX_JC_BONUS_3 = "jc_bonus3";
	public const string SFX_LEVEL_UP = "level_up";

	/// <summary>
	/// Every value in this block starts with slotmachine_ except the paytable key, whose capital M
	/// is kept as written.
	/// </summary>
	public const string SFX_SLOTMACHINE_LOGOOUT = "slotmachine_logo_out";
	public const string SFX_SLOTMACHINE_DECREASE = "slotmachine_decrease";
	public const string SFX_SLOTMACHINE_INCREASE = "slotmachine_increase";
	/// <summary>
	/// Default C# string equality is ordinal and case-sensitive, so "slotMachine_paytable" equals
	/// only a name spelled with the same capital M.
	/// </summary>
	public const string SFX_SLOTMACHINE_PAYTABLE = "slotMachine_paytable";
	public const string SFX_SLOTMACHINE_REELSTOP = "slotmachine_reelstop";
	public const string SFX_SLOTMACHINE_SPIN = "slotmachine_spin";
	/// <summary>
	/// Each numbered variant is a complete key ending in its digit. Choosing one from a number
	/// means mapping, for example, 2 to SFX_SLOTMACHINE_ANTICIPATION2; no value is built from the
	/// digit.
	/// </summary>
	public const string SFX_SLOTMACHINE_ANTICIPATION1 = "slotmachine_anticipation1";
	public const string SFX_SLOTMACHINE_ANTICIPATION2 = "slotmachine_anticipation2";
	public const string SFX_SLOTMACHINE_ANTICIPATION3 = "slotmachine_anticipation3";
	public const string SFX_SLOTMACHINE_WIN_RESULT = "slotmachine_win_result";
	/// <summary>
	/// The first scatter variant has no digit, and its value is a leading part of
	/// "slotmachine_scatter2" and "slotmachine_scatter3", so only exact comparison keeps the three
	/// apart.
	/// </summary>
	public const string SFX_SLOTMACHINE_SCATTER = "slotmachine_scatter";
	public const string SFX_SLOTMACHINE_SCATTER2 = "slotmachine_scatter2";
	public const string SFX_SLOTMACHINE_SCATTER3 = "slotmachine_scatter3";
	public const string SFX_SLOTMACHINE_CURTAIN_OPEN = "slotmachine_curtain_open";
	public const string SFX_SLOTMACHINE_CURTAIN_CLOSE = "slotmachine_curtain_close";
	public const string SFX_SLOTMACHINE_BONUS1 = "slotmachine_bonus1";
	public const string SFX_SLOTMACHINE_BONUS2 = "slotmachine_bonus2";
	public const string SFX_SLOTMACHINE_BONUS3 = "slotmachine_bonus3";
	/// <summary>
	/// The name omits SLOTMACHINE but the value keeps the slotmachine_ prefix, so it belongs to
	/// that family when searching by value.
	/// </summary>
	public const string SFX_SCORE_COUNTER = "slotmachine_score_counter";

	public const string SFX_DOUBLEWIN_CORRECT = "doublewin_correct";
	public const string SFX_DOUBLEWIN_WRONG = "doublewin_wrong";
	/// <summary>
	/// This is the slotmachine_ family key, distinct from BGM_THEME_FREESPIN_GAME and from the
	/// sfx_freespin_game_ keys of the SB block.
	/// </summary>
	public const string SFX_FREESPIN = "slotmachine_freespin";

	public const string SFX_JC_MINIGAME_FRUIT_FLIES = "jc_minigame_fruit_flies";
	public const string SFX_JC_MINIGAME_FRUIT_LANDS = "jc_minigame_fruit_lands";
	public const string SFX_JC_MINIGAME_FRUIT_SELECT = "jc_minigame_selectfruit";
	public const string SFX_JC_MINIGAME_DRINK_RESULT = "jc_minigame_drinkresult";
	public const string SFX_JC_MINIGAME_BLENDER_START = "jc_minigame_blenderstart";
	public const string SFX_JC_MINIGAME_BLENDER_LOOP = "jc_minigame_blenderloop";
	public const string SFX_JC_MINIGAME_BLENDER_END = "jc_minigame_blenderstop";

	public const string SFX_FC_MINIGAME_INTRO = "fc_minigame_intro";
	public const string SFX_FC_MINIGAME_BOXOPEN = "fc_minigame_boxopen";
	public const string SFX_FC_MINIGAME_CHICKEN = "fc_minigame_chicken";
	public const string SFX_FC_MINIGAME_COW = "fc_minigame_cow";
	public const string SFX_FC_MINIGAME_PIG = "fc_minigame_pig";
	public const string SFX_FC_MINIGAME_SHEEP = "fc_minigame_sheep";

	public const string SFX_BC_MG_SELECTCHEST = "bc_minigame_selectchest";
	public const string SFX_BC_MG_SELECTFISH = "bc_minigame_selectfish";
	public const string SFX_BC_MG_AMBIENCE = "bc_minigame_ambience";
	public const string SFX_BC_MG_BUBBLE = "bc_minigame_bubble";
	public const string SFX_BC_MG_CHESTIMPACT = "bc_minigame_chestimpact";
	public const string SFX_BC_MG_POPUP_IN = "bc_minigame_popupin";
	public const string SFX_BC_MG_POPUP_OUT = "bc_minigame_popupout";

	public const string SFX_TC_MINIGAME_AMBIENCE = "tc_minigame_ambience";
	public const string SFX_TC_MINIGAME_NUMBER = "tc_minigame_number";
	public const string SFX_TC_MINIGAME_ITEM = "tc_minigame_item";
	public const string SFX_TC_MINIGAME_POPUP_IN = "tc_minigame_popup_in";
	public const string SFX_TC_MINIGAME_POPUP_OUT = "tc_minigame_popup_out";

	public const string SFX_CC_MINIGAME_SELECT_ITEM = "cc_minigame_select_item";
	public const string SFX_CC_MINIGAME_SHOOT = "cc_minigame_shoot";
	public const string SFX_CC_MINIGAME_POPUP_IN = "cc_minigame_popup_in";
	public const string SFX_CC_MINIGAME_POPUP_OUT = "cc_minigame_popup_out";
	public const string SFX_CC_MINIGAME_SHIP_SELECTED = "cc_minigame_ship_selected";
	public const string SFX_CC_MINIGAME_SHIP_LAUNCH = "cc_minigame_ship_launch";
	/// <summary>
	/// The value contains "ship", which the name does not, so searching the assets for this key
	/// must use the full stored string.
	/// </summary>
	public const string SFX_CC_MINIGAME_NUMBER_APPEAR = "cc_minigame_ship_number_appear";
	public const string SFX_CC_MINIGAME_CHARACTER_DATA = "cc_minigame_character_data";
	public const string SFX_CC_MINIGAME_SHIP_APPEAR = "cc_minigame_ship_appear";
	public const string SFX_CC_MINIGAME_CHARACTER_APPEAR = "cc_minigame_character_appear";

	/// <summary>
	/// "jnc_minigame_banana" is a leading part of the impact and bunch values that follow, so the
	/// three stay separate only under exact comparison.
	/// </summary>
	public const string SFX_JNC_MINIGAME_BANANA_CLICK = "jnc_minigame_banana";
	public const string SFX_JNC_MINIGAME_BANANA_IMPACT = "jnc_minigame_banana_impact";
	public const string SFX_JNC_MINIGAME_BANANA_BUNCH = "jnc_minigame_banana_bunch";
	public const string SFX_JNC_MINIGAME_LOST_LIFE = "jnc_minigame_lostlife";
	public const string SFX_JNC_MINIGAME_MONKEY_RESULT = "jnc_minigame_monkey_result";
	public const string SFX_JNC_MINIGAME_ROTTEN_BANANA = "jnc_minigame_rottenbanana";
	public const string SFX_JNC_MINIGAME_MONKEY_JUMP = "jnc_minigame_monkey_jump";

	public const string SFX_SSS_AMBIENCE = "sss_minigame_ambience";
	public const string SFX_SSS_MG_POSTERENTER = "sss_minigame_posterenter";
	public const string SFX_SSS_MG_SIGNENTER = "sss_minigame_woodensignenter";
	public const string SFX_SSS_MG_CHOOSESHOOTER = "sss_minigame_chooseshooter";
	/// <summary>
	/// The value is simply "sss_minigame_crow", without the "ambient" the name suggests.
	/// </summary>
	public const string SFX_SSS_MG_CROWAMBIENT = "sss_minigame_crow";
	public const string SFX_SSS_MG_HAY = "sss_minigame_hay";
	public const string SFX_SSS_MG_SHOTHIT = "sss_minigame_shothit";
	public const string SFX_SSS_MG_SHOTMISS = "sss_minigame_shotmiss";

	/// <summary>
	/// Only the ambience value carries ld_minigame_. The other LD keys use the shorter ld_ prefix
	/// directly.
	/// </summary>
	public const string SFX_LD_AMBIENCE = "ld_minigame_ambience";
	public const string SFX_LD_SELECT_PLATTER = "ld_select_platter";
	public const string SFX_LD_SELECT_FOOD = "ld_select_food";
	public const string SFX_LD_FOOD_IMPACT = "ld_food_impact";
	public const string SFX_LD_PLATE_SLIDE = "ld_plate_slide";
	public const string SFX_LD_NUMBER = "ld_number";

	public const string SFX_KG_MINIGAME_CARD_SELECT = "kg_mg_card_select";
	
	/// <summary>
	/// An AMB_ field whose value keeps the dd_minigame_ prefix of its game, unlike AMB_SLOTMACHINE
	/// and the POG AMB_ fields, which use bgm_.
	/// </summary>
	public const string AMB_DD_MG_AMBIENCE = "dd_minigame_ambience";
	public const string SFX_DD_CLICK = "dd_click";
	public const string SFX_DD_FLYING_DIAMOND = "dd_diamond_flying";
	public const string SFX_DD_FLYOUT_DIAMOND = "dd_diamond_flyout";
	public const string SFX_DD_SPIN = "dd_spin";
	public const string SFX_DD_SPIN_END = "dd_spin_end";

	public const string SFX_GD_MINIGAME_CARD_FLYIN = "gd_minigame_card_flyin";
	public const string SFX_GD_MINIGAME_CARD_FLYOUT = "gd_minigame_card_flyout";
	public const string SFX_GD_MINIGAME_CLICK = "gd_minigame_click";
	public const string SFX_GD_MINIGAME_NUMBER = "gd_minigame_number";
	public const string SFX_GD_MINIGAME_POINT = "gd_minigame_point";
	public const string SFX_GD_MINIGAME_WHEEL_FLYIN = "gd_minigame_wheel_flyin";
	public const string SFX_GD_MINIGAME_WHEEL_FLYOUT = "gd_minigame_wheel_flyout";
	public const string SFX_GD_MINIGAME_WHEELSPIN = "gd_minigame_wheelspin";

	public const string SFX_UO_BASH_HIT = "uo_minigame_bash_hit";
	public const string SFX_UO_CROSSBOW_SHOT = "uo_minigame_crossbow_shot";
	public const string SFX_UO_EXPLOSION = "uo_minigame_explosion";
	public const string SFX_UO_GUNSHOT = "uo_minigame_gunshot";
	public const string SFX_UO_SWORD_SLASH = "uo_minigame_sword_slash";
	public const string SFX_UO_VEHICLE_DRIVING_AWAY = "uo_minigame_vehicle_driving_away";
	public const string SFX_UO_ZOMBIE_DEATH1 = "uo_minigame_zombie_death1";
	public const string SFX_UO_ZOMBIE_DEATH2 = "uo_minigame_zombie_death2";
	public const string SFX_UO_ZOMBIE_MOANING = "uo_minigame_zombie_moaning";
	/// <summary>
	/// The only UO value without the uo_minigame_ prefix.
	/// </summary>
	public const string SFX_UO_STACKED_WILD = "uo_stacked_wild";

	/// <summary>
	/// Both POG ambient fields use bgm_pog_theme_bonus_ followed by a step number. The IRISH and
	/// FOREST parts of the names appear nowhere in the values.
	/// </summary>
	public const string AMB_POG_IRISH_STEP1 = "bgm_pog_theme_bonus_step1";
	public const string AMB_POG_FOREST_STEP2 = "bgm_pog_theme_bonus_step2";

	public const string SFX_POG_EXTRA_WIN = "sfx_pog_minigame_extrawin";
	public const string SFX_POG_RAINBOW_SPARKLE = "sfx_pog_minigame_rainbowsparkle";
	public const string SFX_POG_RUSTLING_LEAVES = "sfx_pog_minigame_rustlingleaves";
	public const string SFX_POG_POT_OPENING = "sfx_pog_minigame_potopening";
	public const string SFX_POG_SCATTER_MULTIPLIER = "sfx_pog_scatter_multiplier";
	/// <summary>
	/// "bgm_theme_ambience" and BGM_THEME_AMBIENT's "bgm_theme_ambient" differ in their last
	/// letters, so they are two separate keys, not one.
	/// </summary>
	public const string SFX_VR_AMBIENCE = "bgm_theme_ambience";
	public const string SFX_VR_MINIGAME_JACKPOT = "vr_minigame_jackpot";
	public const string SFX_VR_MINIGAME_SHUFFLE = "vr_minigame_shuffle_card";
	public const string SFX_VR_MINIGAME_LOSE = "vr_minigame_lose";
	public const string SFX_VR_MINIGAME_FLIP = "vr_flip_card";

	/// <summary>
	/// Every GC value keeps the capitalised "GC_MiniGame_" form. Under case-sensitive comparison, a
	/// lower-case spelling of any of them is a different key.
	/// </summary>
	public const string SFX_GC_MINIGAME_BAR_FLYOUT = "GC_MiniGame_bar_flyout";
	public const string SFX_GC_MINIGAME_BONUS_CHOSEN = "GC_MiniGame_bonus_chosen";
	public const string SFX_GC_MINIGAME_BONUS_NOT_CHOSEN = "GC_MiniGame_bonus_notchosen";
	public const string SFX_GC_MINIGAME_BOOST_CHOSEN = "GC_MiniGame_boost_chosen";
	public const string SFX_GC_MINIGAME_BOOST_FLYOUT = "GC_MiniGame_boost_flyout";
	public const string SFX_GC_MINIGAME_CHOOSE_BONUS = "GC_MiniGame_choose_bonus";
	public const string SFX_GC_MINIGAME_BUTTON_CLICK = "GC_MiniGame_click";
	public const string SFX_GC_MINIGAME_COGS_RESULT = "GC_MiniGame_cogs_result";
	public const string SFX_GC_MINGIAME_COGS_SPIN = "GC_MiniGame_cogs_spin";
	public const string SFX_GC_MINIGAME_TEXT_FLYOUT = "GC_MiniGame_text_flyout";
	public const string SFX_GC_MINIGAME_TOTAL_WIN = "GC_MiniGame_total_win";

	/// <summary>
	/// These values have no per-game tag and several are shared. "sfx_minigame_select" is held by
	/// five constants (GG, SDB, FWM, SHJ, CATS), "sfx_minigame_win" by four (GG, STE, FWM, WF) plus
	/// the static SFX_AB_MINIGAME_WIN, "sfx_minigame_gameover" by GG, SDB and KQ, and
	/// "sfx_minigame_lose" by GG, KQ and WF. Two equal constants in one switch, such as
	/// SFX_GG_MINIGAME_WIN and SFX_FWM_MINIGAME_WIN, are a compile error for duplicate case labels.
	/// </summary>
	public const string SFX_GG_MINIGAME_CANNON_FIRE = "sfx_minigame_cannonfire";
	public const string SFX_GG_MINIGAME_CANNON_READY = "sfx_minigame_cannonsready";
	public const string SFX_GG_MINIGAME_SHIP_EXPLODE = "sfx_minigame_shipexplode";
	public const string SFX_GG_MINIGAME_TEXT_INTRO = "sfx_minigame_textintro";
	public const string SFX_GG_MINIGAME_GAME_OVER = "sfx_minigame_gameover";
	public const string SFX_GG_MINIGAME_SELECT = "sfx_minigame_select";
	/// <summary>
	/// SFX_WF_MINIGAME_SCORE holds this same "sfx_minigame_score" string.
	/// </summary>
	public const string SFX_GG_MINIGAME_SCORE = "sfx_minigame_score";
	public const string SFX_GG_MINIGAME_LOSE = "sfx_minigame_lose";
	public const string SFX_GG_MINIGAME_WIN = "sfx_minigame_win";

	public const string SFX_SDB_MINIGAME_MVP = "sfx_minigame_mvp";
	public const string SFX_SDB_MINIGAME_NORMAL = "sfx_minigame_normal";
	public const string SFX_SDB_MINIGAME_CAMERA = "sfx_minigame_cameraflash";
	public const string SFX_SDB_MINIGAME_GAME_OVER = "sfx_minigame_gameover";
	public const string SFX_SDB_MINIGAME_INTRO = "sfx_minigame_intro";
	public const string SFX_SDB_MINIGAME_SELECT = "sfx_minigame_select";

	/// <summary>
	/// The teapot key shares the sfx_collect_ prefix with the static SFX_TD_ collect fields. The
	/// other AOA keys use sfx_minigame_.
	/// </summary>
	public const string SFX_AOA_COLLECT_TEAPOT = "sfx_collect_teapot";
	public const string SFX_AOA_MINIGAME_CARDBUCKET = "sfx_minigame_cardbucket";
	public const string SFX_AOA_MINIGAME_CARDCOIN = "sfx_minigame_cardcoin";
	public const string SFX_AOA_MINIGAME_CARDFLIP = "sfx_minigame_cardflip";
	public const string SFX_AOA_MINIGAME_FLOWERSPAINTING = "sfx_minigame_flowerspainting";
	public const string SFX_AOA_MINIGAME_INSTRUCTION = "sfx_minigame_instruction";
	public const string SFX_AOA_MINIGAME_SELECTCARD = "sfx_minigame_selectcard";
	public const string SFX_AOA_MINIGAME_SHOWALLCARDS = "sfx_minigame_showallcards";

	/// <summary>
	/// BGM_STE_THEME_BONUS_AMBIENT holds this same string, so the KQ and STE bonus ambience are one
	/// key.
	/// </summary>
	public const string BGM_KQ_THEME_BONUS_AMBIENT = "bgm_theme_bonus_ambient";
	public const string SFX_KQ_MINIGAME_GAMEOVER = "sfx_minigame_gameover";
	public const string SFX_KQ_MINIGAME_GAMEWIN = "sfx_minigame_gamewin";
	public const string SFX_KQ_MINIGAME_KONGROAR = "sfx_minigame_kongroar";
	public const string SFX_KQ_MINIGAME_LOSE = "sfx_minigame_lose";
	public const string SFX_KQ_MINIGAME_DAMSELMYHERO = "sfx_minigame_damselmyhero";
	public const string SFX_KQ_MINIGAME_DAMSELSCREAM = "sfx_minigame_damselscream";
	public const string SFX_KQ_MINIGAME_WINDOW = "sfx_minigame_window";

	public const string SFX_RR_MINIGAME_NEXT_LEVEL = "sfx_minigame_next_level";
	public const string SFX_RR_MINIGAME_WIN_ALL = "sfx_minigame_win_all";
	public const string SFX_RR_MINIGAME_COLLECT = "sfx_minigame_collect";

	public const string SFX_HC_MINIGAME_ALPHA_WIN = "sfx_minigame_alpha_win";
	public const string SFX_HC_MINIGAME_BETA_WIN = "sfx_minigame_beta_win";
	public const string SFX_HC_MINIGAME_DELTA_WIN = "sfx_minigame_delta_win";
	public const string SFX_HC_MINIGAME_GAMMA_WIN = "sfx_minigame_gamma_win";
	public const string SFX_HC_MINIGAME_KEY_PRESSED = "sfx_minigame_key_pressed";
	public const string SFX_HC_MINIGAME_SYMBOL_SELECT = "sfx_minigame_symbol_select";
	public const string SFX_HC_MINIGAME_SYSTEM_HACKED = "sfx_minigame_system_hacked";
	public const string SFX_HC_MINIGAME_UNLOCK_FILE = "sfx_minigame_unlock_file";

	public const string BGM_STE_THEME_BONUS_AMBIENT = "bgm_theme_bonus_ambient";
	/// <summary>
	/// These EBB keys sit among the STE fields but share the ebb_collect_feature_ prefix among
	/// themselves.
	/// </summary>
	public const string SFX_EBB_COLLECT_INCREASE = "ebb_collect_feature_increase";
	public const string SFX_EBB_COLLECT_SELECT = "ebb_collect_feature_select";
	public const string SFX_EBB_COLLECT_REVEAL = "ebb_collect_feature_reveal";
	public const string SFX_STE_MINIGAME_BIN = "sfx_minigame_bin";
	public const string SFX_STE_MINIGAME_SIGN = "sfx_minigame_sign";
	public const string SFX_STE_MINIGAME_BOTTLE1 = "sfx_minigame_bottle1";
	public const string SFX_STE_MINIGAME_BOTTLE2 = "sfx_minigame_bottle2";
	public const string SFX_STE_MINIGAME_FOIL = "sfx_minigame_foil";
	public const string SFX_STE_MINIGAME_PAPER = "sfx_minigame_paper";
	public const string SFX_STE_MINIGAME_WIN = "sfx_minigame_win";

	public const string SFX_FWM_MINIGAME_ALERT = "sfx_minigame_alert";
	public const string SFX_FWM_MINIGAME_END = "sfx_minigame_end";
	public const string SFX_FWM_MINIGAME_FAIL = "sfx_minigame_fail";
	public const string SFX_FWM_MINIGAME_WIN = "sfx_minigame_win";
	public const string SFX_FWM_MINIGAME_SELECT = "sfx_minigame_select";

	public const string SFX_SHJ_MINIGAME_BONUS_BGM = "bgm_theme_bonus";
	public const string SFX_SHJ_MINIGAME_CASH = "sfx_minigame_cash_select";
	public const string SFX_SHJ_MINIGAME_SELECT = "sfx_minigame_select";
	public const string SFX_SHJ_MINIGAME_TECHNO = "sfx_minigame_techno";
	public const string SFX_SHJ_MINIGAME_TIKI = "sfx_minigame_tiki";
	public const string SFX_SHJ_MINIGAME_VEGAS = "sfx_minigame_vegas";
	public const string SFX_SHJ_MINIGAME_WOMEN_CHEERS = "sfx_minigame_women_cheers";
	public const string SFX_SHJ_MINIGAME_WOMEN_CHEERS_LOUDER = "sfx_minigame_women_cheers_louder";

	/// <summary>
	/// Every AR value except SFX_AR_BONUS_ACTIVATION repeats a key from the top of the class. For
	/// example, SFX_AR_WIN and SFX_THEME_WIN both equal "sfx_theme_win".
	/// </summary>
	public const string SFX_AR_BGM = "bgm_theme";
	public const string SFX_AR_BGM_SCATTER = "bgm_theme_scatter";
	public const string SFX_AR_BONUS_ACHIEVED = "sfx_bonus_achieved";
	public const string SFX_AR_BONUS_ACTIVATION = "sfx_bonus_activation";
	public const string SFX_AR_SCATTER_ACHIEVED = "sfx_scatter_achieved";
	public const string SFX_AR_WILD = "sfx_theme_wild";
	public const string SFX_AR_WIN = "sfx_theme_win";

	/// <summary>
	/// All three BBB values repeat BGM_THEME_MACHINE, BGM_THEME_SCATTER and BGM_THEME_AMBIENT.
	/// </summary>
	public const string SFX_BBB_BGM = "bgm_theme";
	public const string SFX_BBB_BGM_SCATTER = "bgm_theme_scatter";
	public const string SFX_BBB_BGM_AMBIENT = "bgm_theme_ambient";

	/// <summary>
	/// The CCH values all start with sfx_scatter_spin_. They differ from the CC7
	/// "sfx_minigame_spin_button" key even though both names end in SPIN_BUTTON.
	/// </summary>
	public const string SFX_CCH_SPIN_BUTTON = "sfx_scatter_spin_button";
	public const string SFX_CCH_SPIN_STEAM = "sfx_scatter_spin_steam";
	public const string SFX_CCH_SPIN_INTRO = "sfx_scatter_spin_intro";
	public const string SFX_CCH_SPIN_AIRSHIP = "sfx_scatter_spin_airship";
	public const string SFX_CCH_SPIN_DIGITS = "sfx_scatter_spin_digits";
	public const string SFX_CCH_SPIN_ELECTRICAL = "sfx_scatter_spin_electrical";

	/// <summary>
	/// The names say SCATTER, but only the win value contains it. The rest are bare sfx_ names, and
	/// "sfx_intro" is also SFX_ROO_INTRO.
	/// </summary>
	public const string SFX_ROS_SCATTER_ENGINEREV = "sfx_enginerev";
	public const string SFX_ROS_SCATTER_INTRO = "sfx_intro";
	public const string SFX_ROS_SCATTER_LOSE = "sfx_lose";
	public const string SFX_ROS_SCATTER_SELECTED = "sfx_selected";
	public const string SFX_ROS_SCATTER_SELECTION = "sfx_selection";
	public const string SFX_ROS_SCATTER_SQUEALING_TIRES = "sfx_squealing_tires";
	public const string SFX_ROS_SCATTER_WIN = "sfx_scatter_win";

	/// <summary>
	/// "sfx_collect" is a leading part of the SFX_TD_ collect values and of the AOA teapot key, and
	/// "sfx_scatter" below is a leading part of the scatter keys. Only whole-string matching
	/// separates them.
	/// </summary>
	public const string SFX_ROO_COLLECT = "sfx_collect";
	public const string SFX_ROO_INTRO = "sfx_intro";
	public const string SFX_ROO_MOTION = "sfx_motion";
	public const string SFX_ROO_OUTRO = "sfx_outro";
	public const string SFX_ROO_PRIZE_WIN = "sfx_prize_win";
	public const string SFX_ROO_SARCOFAGUS = "sfx_sarcofagus";
	public const string SFX_ROO_SCATTER = "sfx_scatter";

	/// <summary>
	/// This VR key uses the vr_ prefix of the VR minigame block above, although it is declared
	/// apart from it.
	/// </summary>
	public const string SFX_VR_SCATTER_VOICEOVER = "vr_scatter_voiceover";

	/// <summary>
	/// Names and values differ here: ITEM_MOVED is "se_motion" and SANTA_CLIMB is "se_step". Find
	/// uses of an asset by its stored value.
	/// </summary>
	public const string SFX_SE_ITEM_MOVED = "se_motion";
	public const string SFX_SE_SANTA_CLIMB = "se_step";
	public const string SFX_SE_SANTA_LAUGH = "se_laugh";
	public const string SFX_SE_WIN = "se_win";
	public const string SFX_SE_CHIMING_COINS = "se_coins";
	public const string SFX_SE_COOKIES_MUNCHING = "se_cookies";
	public const string SFX_SE_SOCKS = "se_sock_filled";
	public const string SFX_SE_WILD_HORSE = "se_wild_horse";
	public const string SFX_SE_OPEN_GIFTBOX = "se_open_gift";
	/// <summary>
	/// The name lacks SE_, but the value keeps the se_ prefix of the block.
	/// </summary>
	public const string SFX_YULETIDE_SURPRISE = "se_yuletide";

	/// <summary>
	/// The four jackpot tiers are separate complete keys. SFX_CATS_MINIGAME_SELECT below shares
	/// "sfx_minigame_select" with four other constants.
	/// </summary>
	public const string SFX_CATS_MG_JACKPOT_MINI = "sfx_minigame_jackpot_mini";
	public const string SFX_CATS_MG_JACKPOT_MINOR = "sfx_minigame_jackpot_minor";
	public const string SFX_CATS_MG_JACKPOT_MAJOR = "sfx_minigame_jackpot_major";
	public const string SFX_CATS_MG_JACKPOT_MEGA = "sfx_minigame_jackpot_mega";
	public const string SFX_CATS_MINIGAME_RESULT = "sfx_minigame_result";
	public const string SFX_CATS_MINIGAME_SELECT = "sfx_minigame_select";

	public const string SFX_LOH_ITEM_GAME_START = "sfx_loh_item_game_start";
	public const string SFX_LOH_ITEM_GAME_SELECT = "sfx_loh_item_game_select";

	/// <summary>
	/// These sfx_freespin_game_ values are not the bgm_ key BGM_THEME_FREESPIN_GAME.
	/// </summary>
	public const string SFX_SB_FREESPINGAME_ARROWHIT = "sfx_freespin_game_arrowhit";
	public const string SFX_SB_FREESPINGAME_BOWSHOT = "sfx_freespin_game_bowshot";
	public const string SFX_SB_FREESPINGAME_BOWSTRETCH = "sfx_freespin_game_bowstretch";
	public const string SFX_SB_FREESPINGAME_SELECTION = "sfx_freespin_game_selection";
	public const string SFX_SB_FREESPINGAME_TREEMOTION = "sfx_freespin_game_treemotion";

	public const string SFX_TO_MINIGAME_BLADE = "sfx_minigame_blade";
	public const string SFX_TO_MINIGAME_EVIL_LAUGH = "sfx_minigame_evil_laugh";
	public const string SFX_TO_MINIGAME_HERO_SELECT = "sfx_minigame_hero_select";
	public const string SFX_TO_MINIGAME_HEROES_CARDS_SLIDE = "sfx_minigame_heroes_cards_slide";
	public const string SFX_TO_MINIGAME_NINJA_GRUNT = "sfx_minigame_ninja_grunt";
	public const string SFX_TO_MINIGAME_NINJAS_SLIDE = "sfx_minigame_ninjas_slide";

	public const string SFX_PP_RESPIN_LONG = "sfx_respin_long";
	public const string SFX_PP_RESPIN_SHORT = "sfx_respin_short";

	public const string SFX_DWC_CLASSIC_JACKPOT_WIN = "dwc_classicjackpot_win";

	/// <summary>
	/// In the WF block, the intro, lose, score and win values repeat keys already held by other
	/// blocks, while applause, arena, dish and hmmm are WF's own.
	/// </summary>
	public const string SFX_WF_MINIGAME_APPLAUSE = "sfx_minigame_applause";
	public const string SFX_WF_MINIGAME_ARENA_INTRO = "sfx_minigame_arena_intro";
	public const string SFX_WF_MINIGAME_ARENA_SELECT = "sfx_minigame_arena_select";
	public const string SFX_WF_MINIGAME_DISH_SELECT = "sfx_minigame_dish_select";
	public const string SFX_WF_MINIGAME_HMMM = "sfx_minigame_hmmm";
	public const string SFX_WF_MINIGAME_INTRO = "sfx_minigame_intro";
	public const string SFX_WF_MINIGAME_LOSE = "sfx_minigame_lose";
	public const string SFX_WF_MINIGAME_SCORE = "sfx_minigame_score";
	public const string SFX_WF_MINIGAME_WIN = "sfx_minigame_win";

	public const string SFX_CC7_MINIGAME_NORMAL_PRIZE = "sfx_minigame_normal_prize";
	public const string SFX_CC7_MINIGAME_SPECIAL_PRIZE = "sfx_minigame_special_prize";
	public const string SFX_CC7_MINIGAME_SPIN_BUTTON = "sfx_minigame_spin_button";
	public const string SFX_CC7_MINIGAME_WHEEL_TURNING = "sfx_minigame_wheel_turning";
	public const string SFX_CC7_MINIGAME_WIN_ARROW = "sfx_minigame_win_arrow";

	public const string BGM_LOBBY = "bgm_lobby";
	public const string BGM_VIP_ROOM = "bgm_vip_room";

	/// <summary>
	/// The value ends in an underscore, the form of a prefix. Concatenating a suffix such as "2"
	/// gives "wheelspin_2".
	/// </summary>
	public const string SFX_WHEEL_SPIN_ = "wheelspin_";
	/// <summary>
	/// "dailywheel_number_increase" is a leading part of the INCREASE2 value, so the pair stays
	/// distinct only under exact comparison.
	/// </summary>
	public const string SFX_DAILYWHEEL_NUMBER_INCREASE = "dailywheel_number_increase";
	public const string SFX_DAILYWHEEL_NUMBER_INCREASE2 = "dailywheel_number_increase2";
	/// <summary>
	/// It sits in the wheel block but has the slotmachine_ prefix of the machine keys.
	/// </summary>
	public const string SFX_SLOTMACHINE_LOCKED = "slotmachine_locked";
	public const string SFX_DAILY_WHEEL_INTRO = "dailywheel_intro";
	public const string SFX_DAILY_WHEEL_SPINNING = "dailywheel_spinning";
	public const string SFX_DAILY_WHEEL_SPINNING_START = "dailywheel_spinning_start";
	public const string SFX_DAILY_WHEEL_LIGHTUP = "dailywheel_lightup";
	public const string SFX_DAILY_WHEEL_REWARDING = "dailywheel_rewarding";

	/// <summary>
	/// The SUPER_LOBBY_BONUS values use the lobbybonus_ prefix, and "super" appears in none of
	/// them.
	/// </summary>
	public const string SFX_SUPER_LOBBY_BONUS_POPUP_IN = "lobbybonus_popup_in";
	public const string SFX_SUPER_LOBBY_BONUS_POPUP_OUT = "lobbybonus_popup_out";
	public const string SFX_SUPER_LOBBY_BONUS_REWARDING = "lobbybonus_rewarding";
	public const string SFX_SUPER_LOBBY_BONUS_BG = "lobbybonus_roulettebg";
	public const string SFX_SUPER_LOBBY_BONUS_GLOW = "lobbybonus_glow";
	public const string SFX_LOBBY_WELCOME = "lobbywelcome";

	/// <summary>
	/// The two scratch keys use different prefixes, sfx_scratchcard and scratch_, so no single
	/// prefix search finds both.
	/// </summary>
	public const string SFX_SCRATCHCARD = "sfx_scratchcard";
	public const string SFX_SCRATCHCARD_SPARKLE = "scratch_matched_sparkling";
	
	public const string SFX_NUMBER_COUNT_SINGLE = "numbercount_single";
	public const string SFX_BIG_WIN_COUNTER = "big_win_counter";
	public const string SFX_MEGA_WIN_COUNTER = "mega_win_counter";
	public const string SFX_FIVE_OF_A_KIND_COUNTER = "five_of_a_kind_counter";
	public const string SFX_ULTRA_WIN_COUNTER = "ultra_win_counter";
	
	public const string SFX_BUTTON_CLICK = "button_click";
	public const string SFX_COIN_RECEIVED = "coins_received";
	public const string SFX_COIN_BURST = "coins_burst";
	public const string SFX_COIN_FLY = "coins_fly";
	/// <summary>
	/// "popup_in" and "popup_out" are separate keys from the game-specific popup values such as
	/// "tc_minigame_popup_in".
	/// </summary>
	public const string SFX_POPUP_IN = "popup_in";
	public const string SFX_POPUP_OUT = "popup_out";

	/// <summary>
	/// Both firework values end in an underscore, like SFX_WHEEL_SPIN_. Appending "1" to the big
	/// one gives "fireworks_big_1".
	/// </summary>
	public const string SFX_BIG_FIREWORK_ = "fireworks_big_";
	public const string SFX_SMALL_FIREWORK_ = "fireworks_small_";
	public const string SFX_OUT_OF_SPIN = "out_of_spin";
	public const string SFX_BIG_BUYER_SPARKLES = "big_buyer_stars_sparkling";
	public const string SFX_DOUBLE_XP_PREVIEW = "double_xp_preview";
	/// <summary>
	/// The value "cheer_applause_v2" is a separate key from the WF "sfx_minigame_applause".
	/// </summary>
	public const string SFX_APPLAUSE_AND_CLAPPING = "cheer_applause_v2";
	public const string SFX_WHEEL_ANTICIPATION = "wheel_anticipation";

	public const string SFX_PURCHASED_COINS = "purchased_coins";
	/// <summary>
	/// The name is plural and the value singular, "purchased_card", so a search for
	/// "purchased_cards" will not find it.
	/// </summary>
	public const string SFX_PURCHASED_CARDS = "purchased_card";
	public const string SFX_PURCHASED_VIP = "purchased_vip";
	public const string SFX_CHAT_BUZZ = "chat_buzz";

	/// <summary>
	/// Every blackjack value uses the sfx_bj_ prefix, so none collides with the shared
	/// sfx_minigame_ keys.
	/// </summary>
	public const string SFX_BLACKJACK_BJ = "sfx_bj_blackjack";
	public const string SFX_BLACKJACK_BUST = "sfx_bj_bust";
	public const string SFX_BLACKJACK_INSURANCE = "sfx_bj_dealer_insurance";
	public const string SFX_BLACKJACK_PUSH = "sfx_bj_push";
	public const string SFX_BLACKJACK_WIN = "sfx_bj_win";
	public const string SFX_BLACKJACK_DEALER = "sfx_bj_dealer";
	public const string SFX_BLACKJACK_DOUBLEDOWN = "sfx_bj_doubledown";
	public const string SFX_BLACKJACK_GOODLUCK = "sfx_bj_goodluck";
	public const string SFX_BLACKJACK_HOUSEPAYS = "sfx_bj_housepays";
	public const string SFX_BLACKJACK_PLAYER = "sfx_bj_player";
	public const string SFX_BLACKJACK_SOFT = "sfx_bj_soft";
	public const string SFX_BLACKJACK_SPLITS = "sfx_bj_splits";
	
	/// <summary>
	/// Only the music key uses bgm_. The rest of the roulette block uses rlt_.
	/// </summary>
	public const string BGM_ROULETTE_THEME = "bgm_roulette";
	public const string SFX_ROULETTE_PLACEBETS = "rlt_placebets";
	public const string SFX_ROULETTE_BETCLOSED = "rlt_betclosed";
	public const string SFX_ROULETTE_BALLANIM = "rlt_ball";
	public const string SFX_ROULETTE_CHIPS = "rlt_chips";
	public const string SFX_ROULETTE_BLACK = "rlt_black";
	public const string SFX_ROULETTE_RED = "rlt_red";
}
