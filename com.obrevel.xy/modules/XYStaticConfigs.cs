/*
 * Defines a flat table of public int constants on XYStaticConfigs, each name bound to its own
 * value between 1000 and 1484. Names sharing a prefix such as GUILD_, ESCORT_, BOSS_ACTIVITY_ or
 * CROSS_ roughly mark groups, but a group's members are not always adjacent. Other code reads a
 * value through the type name; for example, XYStaticConfigs.MAIL_DAY_LIMIT gives 1003. Values rise
 * by one from entry to entry except at three gaps, so no two constants share a value. Because the
 * fields are const, the compiler copies each value into every caller, so changing a number
 * requires recompiling the code that uses it.
 */
namespace com.obrevel.xy.modules
{
    /// <summary>
    /// The class has no fields, methods or instance state beyond constants, so creating an instance
    /// gives nothing that the type name does not already give.
    /// </summary>
    public class XYStaticConfigs
    {
		/// <summary>
		/// Numbering starts here at 1000 and runs without a break to 1032, so the first 33 entries
		/// hold 1000 to 1032. A new entry needs a value that no other constant in the class already
		/// uses.
		/// </summary>
		public const int BACKPACK_INIT_CAPABILITY = 1000;

		public const int BACKPACK_MAX_CAPABILITY = 1001;

		public const int MAIL_ATTACHMENT_UPPER = 1002;

		public const int MAIL_DAY_LIMIT = 1003;

		public const int FRIEND_MAX_SIZE = 1004;

		public const int PLAYER_MISSION_MAX_PROGRESS_COUNT = 1005;

		public const int PERSIST_DATA_MINUTE = 1006;

		/// <summary>
		/// CHALLENGE_ constants are spread across the table: 1007 to 1009 here, then 1074, 1075,
		/// 1084, 1085, 1259, 1285, 1355, 1356, 1465 to 1469 and 1473. Searching only this run
		/// misses most of them.
		/// </summary>
		public const int CHALLENGE_MAX_COUNT = 1007;

		public const int CHALLENGE_COOL_TIME = 1008;

		public const int CHALLENGE_PROTECT_TIME = 1009;

		/// <summary>
		/// PET_CAGE_ constants are split: this one is 1010, while PET_CAGE_MIN_CAPABILITY,
		/// PET_CAGE_MAX_CAPABILITY and the two expand factors sit at 1079 to 1082.
		/// </summary>
		public const int PET_CAGE_BASE_CAPABILITY = 1010;

		public const int LINEUP_MAX_ROUND_POPULATION = 1011;

		public const int WEAPON_FACTOR = 1012;

		public const int ACTION_SPEED_FACTOR = 1013;

		public const int HP_FACTOR = 1014;

		public const int MP_FACTOR = 1015;

		public const int PET_COMPASE_DEGREE_FACTOR_X = 1016;

		public const int SKILL_PHY_ATTACK_ID = 1017;

		public const int SKILL_DEFENSE_ID = 1018;

		public const int DEFENSE_AI_ID = 1019;

		public const int ATTACK_AI_ID = 1020;

		/// <summary>
		/// GUILD_ entries run from 1021 to 1032 here. Further GUILD_ constants appear at 1281,
		/// 1292, 1293, 1306 to 1312, 1322, 1436 to 1440, 1444 to 1452 and 1454 to 1461.
		/// </summary>
		public const int GUILD_CAPACITY_FACTOR_1 = 1021;

		public const int GUILD_CAPACITY_FACTOR_2 = 1022;

		public const int GUILD_NAME_LENGTH_lOWER = 1023;

		public const int GUILD_NAME_LENGTH_UPPER = 1024;

		public const int GUILD_CREATE_PLAYER_GRADE = 1025;

		public const int GUILD_CREATE_CONSUME_SLIVER = 1026;

		public const int GUILD_CREATE_CONSUME_ITEM = 1027;

		public const int GUILD_APPLY_JOIN_LENGTH = 1028;

		public const int GUILD_JOIN_PLAYER_GRADE = 1029;

		public const int GUILD_NOTICE_LENGTH_UPPER = 1030;

		public const int GUILD_BOSS_AUTO_TRANSFER_NOLOGINDAYS_LIMIT = 1031;

		public const int GUILD_WAIT_APPROVAL_HOUR = 1032;

		/// <summary>
		/// Values jump from 1032 to 1036 here. No constant in this class uses 1033, 1034 or 1035,
		/// and numbering then rises by one again up to 1130.
		/// </summary>
		public const int HP_MAX_TROUGH_FACTOR_1 = 1036;

		public const int HP_MAX_TROUGH_FACTOR_2 = 1037;

		public const int MP_MAX_TROUGH_FACTOR_1 = 1038;

		public const int MP_MAX_TROUGH_FACTOR_2 = 1039;

		public const int RELIVE_ADVANCED = 1040;

		public const int DEFAULT_SCENE_ID = 1041;

		/// <summary>
		/// BACKPACK_ entries are not contiguous: 1000 and 1001 open the table, this one is 1042,
		/// and BACKPACK_FACTOR_1 and BACKPACK_FACTOR_2 take 1086 and 1087.
		/// </summary>
		public const int BACKPACK_EXPAND_CAPABILITY_ID = 1042;

		public const int VIP_PRIVILEGE_ONHOOK_TIMES_LIMIT_ID = 1043;

		/// <summary>
		/// VIP_ entries are split between 1043 to 1044 here and VIP_SPECIAL_ at 1234 to 1240.
		/// ONHOOK_VIP_TIMES_LIMIT (1045) sits next to them but under a different prefix.
		/// </summary>
		public const int VIP_PRIVILEGE_ID = 1044;

		public const int ONHOOK_VIP_TIMES_LIMIT = 1045;

		public const int PET_COMPOSE_POPULATION_RATIO_ = 1046;

		public const int BENCH_PET_EXP_FACTOR = 1047;

		public const int EQUIPMENT_INDENTIFY_FACTOR_1 = 1048;

		public const int EQUIPMENT_INDENTIFY_FACTOR_2 = 1049;

		public const int EQUIPMENT_INDENTIFY_PROPS_ID = 1050;

		public const int EQUIPMENT_REFRESH_FACTOR_1 = 1051;

		public const int EQUIPMENT_REFRESH_FACTOR_2 = 1052;

		public const int EQUIPMENT_REFRESH_PROPS_ID = 1053;

		public const int EQUIPMENT_REFRESH_PROP_FACTOR_1 = 1054;

		public const int EQUIPMENT_REFRESH_PROP_FACTOR_2 = 1055;

		public const int GEN_MIX_NEED_COUNT = 1056;

		public const int GEN_MIX_FACTOR_1 = 1057;

		public const int GEN_MIX_FACTOR_2 = 1058;

		public const int EQUIPMENT_DECOMPOSE_FACTOR_1 = 1059;

		public const int EQUIPMENT_DECOMPOSE_FACTOR_2 = 1060;

		public const int EQUIPMENT_DECOMPOSE_GRADE_LOWER = 1061;

		/// <summary>
		/// ESCORT_ entries run from 1062 to 1072 here. Two more sit apart at 1248
		/// (ESCORT_BE_ROB_DAILY_TIMES_LIMIT) and 1453 (ESCORT_BUFF_VALUE).
		/// </summary>
		public const int ESCORT_PLAYER_GRDE_LIMIT = 1062;

		public const int ESCORT_DAILY_TIMES_LIMIT = 1063;

		public const int ESCORT_START_ADDRATE_TIME = 1064;

		public const int ESCORT_BEENROBBED_GAP_LIMIT = 1065;

		public const int ESCORT_SECURE_PROP = 1066;

		public const int ESCORT_ROB_DAILY_TIMES_LIMIT = 1067;

		public const int ESCORT_ROB_GAP_GRADE_LIMIT = 1068;

		public const int ESCORT_REFRESH_TOOLS_PROP = 1069;

		public const int ESCORT_BUFF_ID = 1070;

		public const int ESCORT_BEROBER_BUFF_ID = 1071;

		public const int ESCORT_ROBER_DEBUFF_ID = 1072;

		public const int DEMO_GAME_MAP_ID = 1073;

		public const int CHALLENGE_GAME_MAP_ID = 1074;

		public const int CHALLENGE_PROP_ID = 1075;

		/// <summary>
		/// There are five separate MAX_ROUND keys, each with its own value: GAME_MAX_ROUND 1076,
		/// GAME_PVE_MAX_ROUND 1114, GAME_PVP_MAX_ROUND 1115, GAME_EXAMPLE_MAX_ROUND 1250 and
		/// CROSS_GAME_PVP_MAX_ROUND 1429. Using one never reads another.
		/// </summary>
		public const int GAME_MAX_ROUND = 1076;

		public const int GAME_COMMAND_OPTTIME = 1077;

		public const int GAME_ROUND_PET_BATTLE_TIME = 1078;

		public const int PET_CAGE_MIN_CAPABILITY = 1079;

		public const int PET_CAGE_MAX_CAPABILITY = 1080;

		public const int PET_CAGE_EXPAND_CAPABILITY_FACTOR_1 = 1081;

		public const int PET_CAGE_EXPAND_CAPABILITY_FACTOR_2 = 1082;

		public const int MOUNT_INCREASE_OCCUR_CRIT_MULTI = 1083;

		public const int CHALLENGE_MAX_RECORD_COUNT = 1084;

		public const int CHALLENGE_PLAYER_MAX_COUNT = 1085;

		/// <summary>
		/// The _1 and _2 suffixed pairs here and throughout the table always take two adjacent
		/// values; for example, BACKPACK_FACTOR_1 is 1086 and BACKPACK_FACTOR_2 is 1087.
		/// </summary>
		public const int BACKPACK_FACTOR_1 = 1086;

		public const int BACKPACK_FACTOR_2 = 1087;

		public const int DEBRIS_COMPOSE_OPEN_PLAYER_GRADE_LIMIT = 1088;

		public const int DEBRIS_COMPOSE_DAILY_PVP_TIMES_LIMIT = 1089;

		public const int DEBRIS_COMPOSE_PVP_PALYERS_LIMIT = 1090;

		public const int DEBRIS_COMPOSE_PVP_PALYER_GRADE_GAP = 1091;

		public const int CHECK_IN_SERIES_MAX_DAY = 1092;

		public const int POINT_RESTORE_TIME = 1093;

		public const int POINT_RESTORE_AMOUNT = 1094;

		public const int EQUIPMENT_STAR_FACTOR_1 = 1095;

		public const int EQUIPMENT_STAR_FACTOR_2 = 1096;

		public const int EQUIPMENT_STAR_ADDITION_SUCCESS_FACTOR = 1097;

		public const int EQUIPMENT_STAR_HIGH = 1098;

		public const int RANDOM_TOLLGATE_RANGE = 1099;

		public const int TALENT_PERIOD = 1100;

		public const int TALENT_RESET_FACTOR_1 = 1101;

		public const int TALENT_RESET_FACTOR_2 = 1102;

		public const int TOWER_FREE_PER_DAY = 1103;

		public const int TOWER_COOL_TIME = 1104;

		public const int TOWER_SPEEDUP_TAKE = 1105;

		public const int DRAW_DROP_FACTOR_1 = 1106;

		public const int DRAW_DROP_FACTOR_2 = 1107;

		public const int DRAW_DROP_FACTOR_3 = 1108;

		public const int DRAW_CACHE_LIFETIME = 1109;

		public const int EXAMPLE_PLAYER_LINEUP = 1110;

		public const int EXAMPLE_PLAYER_STYLE = 1111;

		public const int EXAMPLE_ENEMY_LINEUP = 1112;

		public const int EXAMPLE_ENEMY_STYLE = 1113;

		public const int GAME_PVE_MAX_ROUND = 1114;

		public const int GAME_PVP_MAX_ROUND = 1115;

		public const int TREASURE_SHORTCUT_PROP = 1116;

		public const int FRIEND_SEARCH_GRADE_DIFF = 1117;

		public const int FRIEND_SEARCH_MAX_COUNT = 1118;

		public const int AUTHCODE_CREATE_START_LABEL = 1119;

		public const int PET_GROWING_PROPERTY_FACTOR1 = 1120;

		public const int PET_GROWING_PROPERTY_FACTOR2 = 1121;

		public const int PET_GROWING_PROPERTY_FACTOR3 = 1122;

		public const int PET_GROWING_PROPERTY_FACTOR4 = 1123;

		public const int WORLD_MAP_TRANSMIT_CD = 1124;

		public const int WORLD_MAP_CLEAR_TRANSMIT_CD_GOLD = 1125;

		public const int SKILL_MAGIC_ATTACK_ID = 1126;

		public const int WORLD_MAP_OPEN_TRANSMIT_PROPS = 1127;

		public const int PET_INIT_PROPERTY_GROWING_FACTOR = 1128;

		public const int LOGIN_QUEUE_PLAYER_ENTER_PER_SECOND = 1129;

		public const int LOGIN_QUEUE_AT_ONLINE_COUNT = 1130;

		/// <summary>
		/// Numbering resumes at 1232 after 1130, so the 101 values from 1131 through 1231 are
		/// unused in this class. Entries then rise by one up to 1329.
		/// </summary>
		public const int PET_COMPOSE_PET_GRADE_LIMIT = 1232;

		public const int PET_COMPOSE_PET_GRADE_SPACE = 1233;

		/// <summary>
		/// VIP_SPECIAL_ entries take 1234 to 1240. Each _A and _B pair holds two adjacent values,
		/// such as 1235 and 1236.
		/// </summary>
		public const int VIP_SPECIAL_CALCULATE_MIN = 1234;

		public const int VIP_SPECIAL_BUY_COPY_CHALLENGE_FACTOR_A = 1235;

		public const int VIP_SPECIAL_BUY_COPY_CHALLENGE_FACTOR_B = 1236;

		public const int VIP_SPECIAL_BUY_PLAYER_POINT_FACTOR_A = 1237;

		public const int VIP_SPECIAL_BUY_PLAYER_POINT_FACTOR_B = 1238;

		public const int VIP_SPECIAL_BUY_TOWER_CHALLENGE_FACTOR_A = 1239;

		public const int VIP_SPECIAL_BUY_TOWER_CHALLENGE_FACTOR_B = 1240;

		public const int PET_RESET_ITEM_ID = 1241;

		public const int FIRST_GAME_PERFECT = 1242;

		public const int PLAYER_OPEN_MAX_GRADE = 1243;

		public const int TITLES_SKIP = 1244;

		public const int PET_OPEN_MAX_GRADE = 1245;

		public const int PET_OVER_PLAYER_MAX_GRADE = 1246;

		public const int PET_SKILL_POINT_RESET_PROPS = 1247;

		public const int ESCORT_BE_ROB_DAILY_TIMES_LIMIT = 1248;

		public const int PET_GROWTH_HOLE_CALCULATE_MIN = 1249;

		public const int GAME_EXAMPLE_MAX_ROUND = 1250;

		public const int PET_DRAW_PERIOD_IN_DAYS = 1251;

		public const int PET_INTIMATE_LIMIT = 1252;

		public const int PET_COMPOSE_SELECT_NATURE_PROPS = 1253;

		public const int PET_COMPOSE_LOCK_PROPS = 1254;

		public const int MAZE_TELEPORTER_NPC_ID = 1255;

		public const int GAME_CACHE_IDEL_TIME = 1256;

		public const int BOSS_GAME_TIME_LIMIT = 1257;

		public const int PLAYER_MODIFY_NICKNAME = 1258;

		public const int CHALLENGE_INVITE_WAIT = 1259;

		public const int CHALLENGER_WIN_BONUS = 1260;

		public const int CHALLENGER_LOSE_BONUS = 1261;

		public const int PASSIVE_WIN_BONUS = 1262;

		public const int PASSIVE_LOSE_BONUS = 1263;

		public const int CHALLENGER_DRAW_BONUS = 1264;

		public const int PASSIVE_DRAW_BONUS = 1265;

		public const int DEFAULT_RESET_SCENE_ID = 1266;

		public const int DEFAULT_RESET_SCENE_X = 1267;

		public const int DEFAULT_RESET_SCENE_Y = 1268;

		public const int DEFAULT_RESET_SCENE_SHOTID = 1269;

		public const int COPPER_ID = 1270;

		public const int NETWORK_DELAY_TIME = 1271;

		public const int PLAYER_TOKEN_UPDATE_TIME = 1272;

		public const int FIGHTING_FACTOR_1 = 1273;

		public const int FIGHTING_FACTOR_2 = 1274;

		public const int PET_GROWTH_FACTOR = 1275;

		/// <summary>
		/// NEW_GUY_ entries run from 1276 to 1280, with one more, NEW_GUY_ACHIEVEMENT_DAYS, at
		/// 1326.
		/// </summary>
		public const int NEW_GUY_DAYS = 1276;

		public const int NEW_GUY_POINT_TIMES = 1277;

		public const int NEW_GUY_POINT_CD = 1278;

		public const int NEW_GUY_POINT_PER_TIME = 1279;

		public const int NEW_GUY_MAX_GOLD_TIMES = 1280;

		public const int GUILD_SCENE_ID = 1281;

		public const int LEAVE_GUILD_SCENE_ID = 1282;

		public const int DIRECT_SILVER_ITEM_ID = 1283;

		public const int TIMING_SYSTEMINFO_TIME = 1284;

		public const int CHALLENGE_BONUS_ID = 1285;

		public const int PASSIVE_BONUS_ID = 1286;

		public const int ADVANCE_PET_DRAW_ID = 1287;

		public const int SUPER_PET_DRAW_ID = 1288;

		public const int SUPER_PET_DRAW_TIMES = 1289;

		public const int PVP_INVITE_TIME = 1290;

		public const int PVP_GAME_MAP_ID = 1291;

		public const int GUILD_WAREHOUSE_NPC = 1292;

		public const int GUILD_ADMIN_NPC = 1293;

		public const int MISSION_CYCLE_NPC = 1294;

		public const int WENTU_NPC = 1295;

		/// <summary>
		/// COPY_NPC_ entries are split between 1296 to 1299 here and 1319 to 1321 further down.
		/// </summary>
		public const int COPY_NPC_TAOHUA = 1296;

		public const int COPY_NPC_BAIQUAN = 1297;

		public const int COPY_NPC_LUXIAN = 1298;

		public const int COPY_NPC_CANGYI = 1299;

		public const int MAZE_DELAY = 1300;

		public const int MAZE_DELAY_FEE = 1301;

		public const int MAZE_DELAY_TIME = 1302;

		public const int PET_COMEPOSE_INTIMATE_FACTOR = 1303;

		public const int PET_COMEPOSE_PET_EXP_FACTOR = 1304;

		public const int EQUIPMENT_MAX_HOLE_COUNT = 1305;

		public const int GUILD_HOLY_TREE_PICK_CONDITION = 1306;

		public const int GUILD_HOLY_TREE_WATER_TOTAL = 1307;

		public const int GUILD_HOLY_TREE_WATER_DAY_NUM = 1308;

		public const int GUILD_HOLY_TREE_FRUIT_PLAYER_EXP = 1309;

		public const int GUILD_HOLY_TREE_FRUIT_PET_EXP = 1310;

		public const int GUILD_HOLY_TREE_FRUIT_GUILD_ASSETS = 1311;

		public const int GUILD_HOLY_TREE_FRUIT_GUILD_CONTRUBUTION = 1312;

		public const int CATCH_PET_FACTOR_1 = 1313;

		public const int CATCH_PET_FACTOR_2 = 1314;

		public const int CATCH_PET_FACTOR_3 = 1315;

		public const int CATCH_PET_FACTOR_PACT = 1316;

		public const int AUTO_MAX_BACKPACK_GOLD = 1317;

		public const int AUTO_MAX_PET_CAGE_GOLD = 1318;

		public const int COPY_NPC_SHENGWU = 1319;

		public const int COPY_NPC_YUEBAI = 1320;

		public const int COPY_NPC_WUXIA = 1321;

		public const int GUILD_NPC_HOLY_TREE = 1322;

		public const int DONATE_PROP_ID = 1323;

		public const int MAX_CHARM_RANK = 1324;

		public const int TOWER_MAX_RANK = 1325;

		public const int NEW_GUY_ACHIEVEMENT_DAYS = 1326;

		/// <summary>
		/// These four BUFF_ID_ entries do not take consecutive values: the first three are 1327 to
		/// 1329 and the fourth is 1340.
		/// </summary>
		public const int BUFF_ID_PHY_ATTACK = 1327;

		public const int BUFF_ID_MATIC_ATTACK = 1328;

		public const int BUFF_ID_PHY_DEFENSE = 1329;

		/// <summary>
		/// This value is 1340, not 1330, so 1330 through 1339 are unassigned here. The run then
		/// continues by one from 1341 to the last value, 1484.
		/// </summary>
		public const int BUFF_ID_MAGIC_DEFENSE = 1340;

		public const int PLAYER_ABLE_CORNUCOPIA_DAYS = 1341;

		public const int MAZE_DIRECT_DELIVER_PROP_COUNT = 1342;

		/// <summary>
		/// BOSS_ACTIVITY_ entries occupy 1343 to 1351, 1354, 1360 to 1364 and 1370 to 1377.
		/// BOSS_GAME_TIME_LIMIT (1257) and BOSS_DRAW_REFRESH_GOLD (1359) carry BOSS_ without
		/// ACTIVITY_.
		/// </summary>
		public const int BOSS_ACTIVITY_WEEK_DAYS = 1343;

		public const int BOSS_ACTIVITY_TIME = 1344;

		public const int BOSS_ACTIVITY_SCENE_ID = 1345;

		public const int BOSS_ACTIVITY_LEVEL_LIMIT = 1346;

		public const int BOSS_ACTIVITY_READY_TIME = 1347;

		public const int BOSS_ACTIVITY_QUIT_TO_SCENE_ID = 1348;

		public const int BOSS_ACTIVITY_MONSTER_COUNT = 1349;

		public const int BOSS_ACTIVITY_KILL_TIME_1 = 1350;

		public const int BOSS_ACTIVITY_KILL_TIME_2 = 1351;

		public const int QUESTION_TYPE_DAILY_REWARD_FACTOR_1 = 1352;

		public const int QUESTION_TYPE_DAILY_REWARD_FACTOR_2 = 1353;

		public const int BOSS_ACTIVITY_MAX_GRADE = 1354;

		public const int CHALLENGE_COUNT_BOUGHT_FACTOR_1 = 1355;

		public const int CHALLENGE_COUNT_BOUGHT_FACTOR_2 = 1356;

		public const int MAZE_DRAW_REFRESH_GOLD = 1357;

		public const int COPY_DRAW_REFRESH_GOLD = 1358;

		public const int BOSS_DRAW_REFRESH_GOLD = 1359;

		public const int BOSS_ACTIVITY_RELIVE_CD = 1360;

		public const int BOSS_ACTIVITY_QUIT_TO_SCENE_POS_X = 1361;

		public const int BOSS_ACTIVITY_QUIT_TO_SCENE_POS_Y = 1362;

		public const int BOSS_ACTIVITY_QUIT_TO_SCENE_POS_SHOT = 1363;

		public const int BOSS_ACTIVITY_TOP_LIST_SIZE = 1364;

		public const int PACT_RESTORE_TIME = 1365;

		public const int PACT_RESTORE_AMOUNT = 1366;

		public const int PLAYER_MAX_PACT = 1367;

		public const int FALL_PET_SURRENDER_PER_TIME = 1368;

		public const int FALL_PET_SURRENDER_CACHE_TIME = 1369;

		public const int BOSS_ACTIVITY_MAX_BUFF_SIZE = 1370;

		public const int BOSS_ACTIVITY_ATTACK_BUFF_ID = 1371;

		public const int BOSS_ACTIVITY_BONUS_FACTOR_1 = 1372;

		public const int BOSS_ACTIVITY_BONUS_FACTOR_2 = 1373;

		public const int BOSS_ACTIVITY_BONUS_FACTOR_3 = 1374;

		public const int BOSS_ACTIVITY_BUFF_VALUE = 1375;

		public const int BOSS_ACTIVITY_INSPIRE_FEE = 1376;

		public const int BOSS_ACTIVITY_RELIVE_FEE = 1377;

		public const int TOWER_AUTO_GAME_SECONDS = 1378;

		public const int TOWER_AUTO_GAME_GOLD_SECONDS = 1379;

		public const int TOWER_AUTO_GAME_GOLD = 1380;

		public const int MEREGE_REWARD_1 = 1381;

		public const int MEREGE_REWARD_2 = 1382;

		public const int MEREGE_REWARD_CONDITION_1 = 1383;

		public const int MEREGE_REWARD_CONDITION_2 = 1384;

		public const int MEREGE_REWARD_FACTOR = 1385;

		public const int CYCLEREFRESHMISS_REFRESH_MINS = 1386;

		public const int CYCLEREFRESHMISS_ACCEPT_MAX = 1387;

		public const int CYCLEREFRESHMISS_REFRESH_GOLD = 1388;

		public const int CYCLEREFRESHMISS_AUTO_FINISH_GOLD = 1389;

		public const int CYCLEREFRESHMISS_PLAYER_NOLOGIN_DAY = 1390;

		public const int CYCLEREFRESHMISS_UI_SHOW_MAX = 1391;

		public const int SPREAD_PACK = 1392;
		public const int WINSTREAK_PACK = 1393;
		public const int CYCLE_REFRESH_MISSION_NPCFUN = 1394;

		public const int PET_TOP_CULTIVATION = 1395;

		public const int PET_DEVOUR_CONSUME_FACTOR = 1396;

		public const int PET_DEVOUR_EXP_FACTOR = 1397;

		public const int PET_DEVOUR_SECONDARY_LIMIT = 1398;

		public const int PET_DEVOUR_SAME_PLUS = 1399;

		public const int CHECKIN_FILL_GOLD_FACTOR1 = 1400;

		public const int CHECKIN_FILL_GOLD_FACTOR2 = 1401;

		public const int ENTER_NEWPLAYER_PLOT = 1402;

		/// <summary>
		/// CROSS_ entries run unbroken from 1403 to 1431. Two more, CROSS_NO_SIGNUP_STRAT and
		/// CROSS_NO_SIGNUP_END, follow at 1462 and 1463.
		/// </summary>
		public const int CROSS_SCENE_REQUIREMENT = 1403;

		public const int CROSS_PRE_TIME = 1404;

		public const int CROSS_FACTOR_1 = 1405;

		public const int CROSS_FACTOR_2 = 1406;

		public const int CROSS_FACTOR_3 = 1407;

		public const int CROSS_FACTOR_4 = 1408;

		public const int CROSS_FACTOR_5 = 1409;

		public const int CROSS_FACTOR_6 = 1410;

		public const int CROSS_FACTOR_7 = 1411;

		public const int CROSS_FACTOR_8 = 1412;

		public const int CROSS_FACTOR_9 = 1413;

		public const int CROSS_MAX_WAIT_TIME = 1414;

		/// <summary>
		/// Suffix digits here do not track value order. K1 takes 1415 and K2 takes 1418, so
		/// CROSS_POINT_FACTOR_1 is 1416 and CROSS_POINT_FACTOR_3 is 1419.
		/// </summary>
		public const int CROSS_POINT_FACTOR_K1 = 1415;

		public const int CROSS_POINT_FACTOR_1 = 1416;

		public const int CROSS_POINT_FACTOR_2 = 1417;

		public const int CROSS_POINT_FACTOR_K2 = 1418;

		public const int CROSS_POINT_FACTOR_3 = 1419;

		public const int CROSS_POINT_FACTOR_4 = 1420;

		public const int CROSS_POINT_FACTOR_5 = 1421;

		public const int CROSS_POINT_FACTOR_6 = 1422;

		public const int CROSS_POINT_FACTOR_7 = 1423;

		public const int CROSS_MAX_SCORE = 1424;

		public const int CROSS_WIN_COPPER = 1425;

		public const int CROSS_FAIL_COPPER = 1426;

		public const int CROSS_FLEE_ROUND = 1427;

		public const int CROSS_GAME_READY_TIME = 1428;

		public const int CROSS_GAME_PVP_MAX_ROUND = 1429;

		public const int CROSS_WIN_OTHER_MIN_SCORE = 1430;

		public const int CROSS_FAIL_OTHER_MIN_SCORE = 1431;

		public const int OPEN_SERVER_DEPOSIT_DOUBLE_DAYS = 1432;

		public const int OPEN_SERVER_DEPOSIT_REWARD_MULTI = 1433;

		public const int TRANSMIT_FEE = 1434;

		public const int MAX_ALLIANCES = 1435;

		/// <summary>
		/// The GUILD_BATTLE_ run is broken by 1441 to 1443 (MAX_DEPOSIT_CHANNEL, MAX_DEPOSIT,
		/// PROPS_JINGZHUAN_ID) and by 1453 (ESCORT_BUFF_VALUE).
		/// </summary>
		public const int GUILD_BATTLE_OPEN_DAYS = 1436;

		public const int GUILD_BATTLE_TIME = 1437;

		public const int GUILD_BATTLE_READY_TIME = 1438;

		public const int GUILD_BATTLE_SCENE_ID = 1439;

		public const int GUILD_BATTLE_BORN_POINT = 1440;

		public const int MAX_DEPOSIT_CHANNEL = 1441;

		public const int MAX_DEPOSIT = 1442;

		public const int PROPS_JINGZHUAN_ID = 1443;

		public const int GUILD_BATTLE_PVP_WIN_CONTRIBUTION = 1444;

		public const int GUILD_BATTLE_PVP_LOST_CONTRIBUTION = 1445;

		public const int GUILD_BATTLE_PVP_WIN_COPPER = 1446;

		public const int GUILD_BATTLE_PVP_LOST_COPPER = 1447;

		public const int GUILD_BATTLE_PVP_FLEE_ROUND = 1448;

		public const int GUILD_BATTLE_RELIVE_CD = 1449;

		public const int GUILD_BATTLE_PVP_KILL_FOR_BUFF = 1450;

		public const int GUILD_BATTLE_BASE_BONUS = 1451;

		public const int GUILD_BATTLE_BONUS_RATE = 1452;

		public const int ESCORT_BUFF_VALUE = 1453;

		public const int GUILD_BATTLE_BUFF_ID = 1454;

		public const int GUILD_BATTLE_BUFF_VALUE = 1455;

		public const int GUILD_BATTLE_BUFF_LIFE_TIME = 1456;

		public const int GUILD_BATTLE_BUFF_ID_2 = 1457;

		public const int GUILD_BATTLE_BUFF_VALUE_2 = 1458;

		public const int GUILD_BATTLE_BUFF_LIFE_TIME_2 = 1459;

		public const int GUILD_BATTLE_PVP_WIN_SILVER = 1460;

		public const int GUILD_BATTLE_PVP_LOST_SILVER = 1461;

		public const int CROSS_NO_SIGNUP_STRAT = 1462;

		public const int CROSS_NO_SIGNUP_END = 1463;

		public const int CATCHED_MONSTER_GRADE = 1464;

		public const int CHALLENGE_HUNDRED_PLAYER_COUNT = 1465;

		public const int CHALLENGE_OPPONENT = 1466;

		public const int CHALLENGE_RANDOM_MIN = 1467;

		public const int CHALLENGE_RANDOM_MAX = 1468;

		public const int CHALLENGE_ONOFF_COUNT = 1469;

		public const int EQUIPMENT_REFINE_RANDOM_MAX_STAR = 1470;

		public const int DEPOSIT_FIRST_PERCENT = 1471;

		public const int CORPS_SCENE_ID = 1472;

		public const int CHALLENGE_CLEAR_WEEK = 1473;

		/// <summary>
		/// The eight OFFLINE_EXP_FACTOR_ entries, ONE through EIGHT, take 1474 to 1481. The three
		/// entries after them end the table at 1484.
		/// </summary>
		public const int OFFLINE_EXP_FACTOR_ONE = 1474;

		public const int OFFLINE_EXP_FACTOR_TWO = 1475;

		public const int OFFLINE_EXP_FACTOR_THREE = 1476;

		public const int OFFLINE_EXP_FACTOR_FOUR = 1477;

		public const int OFFLINE_EXP_FACTOR_FIVE = 1478;

		public const int OFFLINE_EXP_FACTOR_SIX = 1479;

		public const int OFFLINE_EXP_FACTOR_SEVEN = 1480;

		public const int OFFLINE_EXP_FACTOR_EIGHT = 1481;

		public const int OFFLINE_EXP_CON_TIME = 1482;

		public const int OFFLINE_EXP_MAX_TIME = 1483;

		public const int OFFLINE_EXP_MAX_GRADE = 1484;
    }
}
