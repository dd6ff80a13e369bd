/*
 * Turns an integer id into a newly built instance of one of 697 model classes, handed back typed
 * as object. The single static method reads and writes no fields, so calls share no state and may
 * come in any order. A switch picks the class from the id. Ids with no label return null: anything
 * under 101 or over 814, and the gaps inside that range. An exception thrown while building an
 * instance is logged through Unity's Debug.LogException and also ends in null, so a null result
 * can mean either an unlisted id or a failed construction.
 */
namespace com.obrevel.xy.proto {
	using System;
	using UnityEngine;

	using ProtoBuf;

	public partial class ProtobufConverterNet {
		/// <summary>
		/// Gets its result by matching the id against the case labels and returning a new instance
		/// at once, with a parameterless constructor. For example, 105 matches its label and
		/// returns a SuccessResponse, while 230 matches nothing, leaves the switch and reaches the
		/// final return null. The static type is always object, so a caller must cast or test the
		/// type. An explicit cast to the wrong class throws InvalidCastException in the caller, not
		/// here, and a cast of the null result to a class type gives null rather than an error.
		/// </summary>
		public static object createProtobufModel(int message_type_id) {
			// The try wraps only the switch, so the only code that can throw inside it is a model
			// constructor. The closing return null sits outside the try. Both the no-match path
			// and the exception path therefore end in the same result.
			try {
				// Which label matches depends only on the id value, never on the order the cases
				// are written in. A repeated label is a compile error, so each id builds at most
				// one class. The labels do not have to be contiguous. Every case returns right
				// away, so there is no fall-through between cases. Reassigning an existing label
				// to a different class changes what every caller passing that id receives. To add
				// an entry, use an id that no label already takes.
				switch(message_type_id) {
					// 101 is the lowest label. Zero, negative ids and ids from 1 to 100 match
					// nothing here and return null without logging anything.
					case 101:
						// Each call runs the constructor again, so two calls with the same id
						// return two separate objects. Changing one of them never affects the
						// other, and nothing is cached between calls.
						return new ChannelMessage();
					case 102:
						return new ErrorResponse();
					case 103:
						return new GeneralRequest();
					case 104:
						return new GeneralResponse();
					case 105:
						return new SuccessResponse();
					case 106:
						return new StaticConfig();
					case 107:
						return new TraceType();
					case 108:
						return new GeneralItem();
					case 109:
						return new RealItem();
					case 110:
						return new VirtualItem();
					case 111:
						return new BackpackCapabillityNotify();
					case 112:
						return new BackpackDto();
					case 113:
						return new DuplicateLoginNotify();
					case 114:
						return new PackItemDto();
					case 115:
						return new PackItemNotify();
					case 116:
						return new ShortPackItemDto();
					case 117:
						return new ShortcutDto();
					case 118:
						return new ShortcutList();
					case 119:
						return new DataList();
					case 120:
						return new DataListVersion();
					case 121:
						return new XYStaticConfigs();
					case 122:
						return new ActiveEvent();
					case 123:
						return new ActiveProcess();
					case 124:
						return new ActiveEventNotify();
					case 125:
						return new ActiveProcessNotify();
					case 126:
						return new PlayerActiveDto();
					case 127:
						return new PlayerActiveResetNotify();
					case 128:
						// With System imported above, the simple name Buffer also names the static
						// System.Buffer, which cannot be built with new. C# name lookup checks
						// types declared in this same namespace before namespaces pulled in by
						// using directives. A Buffer type declared here is therefore the one
						// picked up. Moving or renaming such a type could make the name ambiguous
						// or resolve to the static class, and this line would stop compiling.
						return new Buffer();
					case 129:
						return new NumberEffectDto();
					case 130:
						return new RoundBuffState();
					case 131:
						return new ChallengeRankInterval();
					case 132:
						return new ChallengeCountNotify();
					case 133:
						return new ChallengeHeroRank();
					case 134:
						return new ChallengeInfo();
					case 135:
						return new ChallengeList();
					case 136:
						return new ChallengeLobby();
					case 137:
						return new ChallengeNotify();
					case 138:
						return new ChallengePlayerDto();
					case 139:
						return new ChallengeRecordDto();
					case 140:
						return new ChallengeGameVideo();
					case 141:
						return new Copy();
					case 142:
						return new CopyPassNotify();
					case 143:
						return new PlayerCopyDto();
					case 144:
						return new DebrisItem();
					case 145:
						return new DebrisPvpReward();
					case 146:
						return new DebrisPvpPlayersDto();
					case 147:
						return new PlayerDebrisDto();
					case 148:
						return new EscortTools();
					case 149:
						return new EscortDto();
					case 150:
						return new EscortResultDto();
					case 151:
						return new FriendRelationDto();
					case 152:
						return new FriendRemoveNotify();
					case 153:
						return new PlayerFriendDto();
					case 154:
						return new GameActionSelect();
					case 155:
						return new GameAi();
					case 156:
						return new GameMap();
					case 157:
						return new GameTargetSelect();
					case 158:
						return new AbsorbState();
					case 159:
						return new ActionState();
					case 160:
						return new BatterActionState();
					case 161:
						return new BufferClearState();
					case 162:
						return new BufferRemoveState();
					case 163:
						return new CatchPetResult();
					case 164:
						return new ContingentDto();
					case 165:
						return new DodgeState();
					case 166:
						return new DrawResult();
					case 167:
						return new FleeDto();
					case 168:
						return new FleeNotify();
					case 169:
						return new GameReport();
					case 170:
						return new GameStartNotify();
					case 171:
						return new GameVideo();
					case 172:
						return new GameVideoAction();
					case 173:
						return new GameVideoActionTarget();
					case 174:
						return new GameVideoActionTrigger();
					case 175:
						return new GameVideoApplyItemAction();
					case 176:
						return new GameVideoBuffAction();
					case 177:
						return new GameVideoCatchPetAction();
					case 178:
						return new GameVideoFleeFailedAction();
					case 179:
						return new GameVideoGeneralAction();
					case 180:
						return new GameVideoProcess();
					case 181:
						return new GameVideoPromoteDefenseAction();
					case 182:
						return new GameVideoReadyTrickAction();
					case 183:
						return new GameVideoResult();
					case 184:
						return new GameVideoRound();
					case 185:
						return new GameVideoRoundTrickAction();
					case 186:
						return new GameVideoStateAction();
					case 187:
						return new GameVideoStopAction();
					case 188:
						return new GameVideoTargetState();
					case 189:
						return new NumberEffectState();
					case 190:
						return new ParrySuccessState();
					case 191:
						return new PlayerGameReport();
					case 192:
						return new ProtectState();
					case 193:
						return new ReboundState();
					case 194:
						return new RoundSoldierDto();
					case 195:
						return new SimpleGameVideo();
					case 196:
						return new SkillFireMpState();
					case 197:
						return new SoldierDto();
					case 198:
						return new SquelchState();
					case 199:
						return new GuildPosition();
					case 200:
						return new GuildUpGrade();
					case 201:
						return new GuildAddPlayerNotify();
					case 202:
						return new GuildApprovalPlayerDto();
					case 203:
						return new GuildBaseDto();
					case 204:
						return new GuildDto();
					case 205:
						return new GuildInvitaDto();
					case 206:
						return new GuildInvitaResultDto();
					case 207:
						return new GuildListDto();
					case 208:
						return new GuildPlayerDto();
					case 209:
						return new GuildPlayerPositionDto();
					case 210:
						return new GuildPlayerPositionUpNotify();
					case 211:
						return new GuildRemovePlayerNotify();
					case 212:
						return new MailTemeplate();
					case 213:
						return new MailAttachmentDto();
					case 214:
						return new MailDto();
					case 215:
						return new MailNotify();
					case 216:
						// The AcceptCondition variants are not kept together. The unsuffixed class
						// and _1 through _6 take ids 216 to 222, _7 sits at 512 and _8 at 811. To
						// find every variant, search by class name rather than by id range.
						return new AcceptCondition();
					case 217:
						return new AcceptCondition_1();
					case 218:
						return new AcceptCondition_2();
					case 219:
						return new AcceptCondition_3();
					case 220:
						return new AcceptCondition_4();
					case 221:
						return new AcceptCondition_5();
					case 222:
						return new AcceptCondition_6();
					case 223:
						return new AcceptConditions();
					case 224:
						return new AcceptRewards();
					case 225:
						return new Mission();
					case 226:
						return new MissionAcceptCondition();
					case 227:
						return new MissionDialog();
					case 228:
						return new MissionSubmitCondition();
					case 229:
						return new MissionTarget();
					// Id 230 has no label, so 229 is followed directly by 231. A call with 230
					// leaves the switch unmatched and returns null.
					case 231:
						return new SubmitCondition();
					case 232:
						return new SubmitCondition_1();
					case 233:
						// Suffixes in this run are ordered as text, not as numbers, so an id
						// cannot be worked out from the suffix. SubmitCondition_1 is 232 and _10
						// is 233, then _11 through _14 follow at 234 to 237. Only after those does
						// _2 appear, at 238, and it runs on to _9 at 245. Later variants such as
						// _15 and _16 sit at 446 and 447.
						return new SubmitCondition_10();
					case 234:
						return new SubmitCondition_11();
					case 235:
						return new SubmitCondition_12();
					case 236:
						return new SubmitCondition_13();
					case 237:
						return new SubmitCondition_14();
					case 238:
						return new SubmitCondition_2();
					case 239:
						return new SubmitCondition_3();
					case 240:
						return new SubmitCondition_4();
					case 241:
						return new SubmitCondition_5();
					case 242:
						return new SubmitCondition_6();
					case 243:
						return new SubmitCondition_7();
					case 244:
						return new SubmitCondition_8();
					case 245:
						return new SubmitCondition_9();
					case 246:
						return new SubmitConditions();
					case 247:
						return new SubmitRewards();
					case 248:
						return new DropRewards();
					case 249:
						return new PlayerMissionDto();
					case 250:
						return new PlayerMissionList();
					case 251:
						return new MountMould();
					case 252:
						return new MountMouldUnlockCondition();
					case 253:
						return new MountMouldUnlockCondition_1();
					case 254:
						return new MountUpGrade();
					case 255:
						return new MountExpNotify();
					case 256:
						return new MountNotify();
					case 257:
						return new MountUpgradeNotify();
					case 258:
						return new PlayerMountDto();
					case 259:
						return new OnHookTimesUpdNotify();
					case 260:
						return new PlayerOnHookDto();
					case 261:
						return new Pet();
					case 262:
						return new PetDegree();
					case 263:
						return new PetGeneralRaceCompose();
					case 264:
						return new PetGrade();
					case 265:
						return new PetPopulation();
					case 266:
						return new PetSkill();
					case 267:
						return new PetSpecialPetCompose();
					case 268:
						return new PetSpecialRaceCompose();
					case 269:
						return new LineupDto();
					case 270:
						return new LineupPetDto();
					case 271:
						return new PetAddNotify();
					case 272:
						return new PetCageDto();
					case 273:
						return new PetComposeResultDto();
					case 274:
						return new PetDeleteNotify();
					case 275:
						return new PetDto();
					case 276:
						return new PetExpDto();
					case 277:
						return new PetSkillDto();
					case 278:
						return new PetUpgradeNotify();
					case 279:
						return new ShortLineupDto();
					case 280:
						return new ShortLineupPetDto();
					case 281:
						return new SimplePetDto();
					case 282:
						return new SkillSeriesDto();
					case 283:
						return new StudySkillBackDto();
					case 285:
						return new DefaultSkillParam();
					case 286:
						return new Equipment();
					case 287:
						return new EquipmentStar();
					case 288:
						return new ExpGrade();
					case 289:
						return new FallGroup();
					case 290:
						return new FallItem();
					case 291:
						return new Fashion();
					case 292:
						return new FunctionOpen();
					case 293:
						return new Gem();
					case 294:
						return new Hero();
					case 295:
						return new ItemConfig();
					case 296:
						return new LogicParamAdapter();
					case 297:
						return new MallItem();
					case 298:
						return new Monster();
					case 299:
						return new Mood();
					case 300:
						return new MpRule();
					case 301:
						return new Nickname();
					case 302:
						return new PropertyEffect();
					case 303:
						return new PropertyRefresh();
					case 304:
						return new Props();
					case 305:
						return new PropsParam();
					case 306:
						return new Race();
					case 307:
						return new Shop();
					case 308:
						return new ShopItem();
					case 309:
						return new Skill();
					case 310:
						return new SkillParam();
					case 311:
						return new SkillSeries();
					case 312:
						return new Suit();
					case 313:
						return new Tab();
					case 314:
						return new Talent();
					case 315:
						return new TalentGrade();
					case 316:
						return new TalentGradeParam();
					case 317:
						return new Trick();
					case 318:
						return new TrickParam();
					case 319:
						return new Vip();
					case 321:
						return new XYItem();
					case 322:
						return new XYProperty();
					case 323:
						return new XYVirtualItem();
					case 324:
						// The same text ordering holds for PropsParam. _1 is 324, _10 through _19
						// fill 325 to 334, _2 is 335, and _20 through _29 fill 336 to 345. _3 is
						// 346, _30 through _33 fill 347 to 350, and _4 through _9 take 351 to 356.
						// Later variants are spread far apart, for example _34 at 443, _35 at 492
						// and _42 at 801.
						return new PropsParam_1();
					case 325:
						return new PropsParam_10();
					case 326:
						return new PropsParam_11();
					case 327:
						return new PropsParam_12();
					case 328:
						return new PropsParam_13();
					case 329:
						return new PropsParam_14();
					case 330:
						return new PropsParam_15();
					case 331:
						return new PropsParam_16();
					case 332:
						return new PropsParam_17();
					case 333:
						return new PropsParam_18();
					case 334:
						return new PropsParam_19();
					case 335:
						return new PropsParam_2();
					case 336:
						return new PropsParam_20();
					case 337:
						return new PropsParam_21();
					case 338:
						return new PropsParam_22();
					case 339:
						return new PropsParam_23();
					case 340:
						return new PropsParam_24();
					case 341:
						return new PropsParam_25();
					case 342:
						return new PropsParam_26();
					case 343:
						return new PropsParam_27();
					case 344:
						return new PropsParam_28();
					case 345:
						return new PropsParam_29();
					case 346:
						return new PropsParam_3();
					case 347:
						return new PropsParam_30();
					case 348:
						return new PropsParam_31();
					case 349:
						return new PropsParam_32();
					case 350:
						return new PropsParam_33();
					case 351:
						return new PropsParam_4();
					case 352:
						return new PropsParam_5();
					case 353:
						return new PropsParam_6();
					case 354:
						return new PropsParam_7();
					case 355:
						return new PropsParam_8();
					case 356:
						return new PropsParam_9();
					case 357:
						return new SkillParam_1();
					case 358:
						return new SkillParam_2();
					case 359:
						return new SkillParam_3();
					case 360:
						// TalentGradeParam starts its suffixes at 0, not 1. _0 through _3 take ids
						// 360 to 363, next to the unsuffixed TalentGradeParam at 316.
						return new TalentGradeParam_0();
					case 361:
						return new TalentGradeParam_1();
					case 362:
						return new TalentGradeParam_2();
					case 363:
						return new TalentGradeParam_3();
					case 364:
						return new Title();
					case 365:
						return new TitleUnlockCondition();
					case 366:
						return new TitleUnlockCondition_1();
					case 367:
						return new TitleUnlockCondition_2();
					case 368:
						return new TitleUnlockCondition_3();
					case 369:
						return new TrickParam_1();
					case 370:
						return new TrickParam_2();
					case 371:
						return new TrickParam_3();
					case 372:
						return new TrickParam_4();
					case 374:
						// Id 373 has no label, so it returns null. 374 resumes the sequence.
						return new BattlePropertiesDto();
					case 375:
						return new ChannelTalk();
					case 376:
						return new CheckInResultDto();
					case 377:
						return new EmbedGemProertyDto();
					case 378:
						return new EquipmentDto();
					case 379:
						return new EquipmentExtraDto();
					case 380:
						return new ExtraPropertyDto();
					case 381:
						return new FashionNotify();
					case 382:
						return new ItemDto();
					case 383:
						return new PetIllustrationNotify();
					case 384:
						return new PlayerBuffNotify();
					case 385:
						return new PlayerCheckInDto();
					case 386:
						return new PlayerExpNotify();
					case 387:
						return new PlayerIdDto();
					case 388:
						return new PlayerNickNameDto();
					case 389:
						return new PlayerTalentBodyDto();
					case 390:
						return new PlayerTalentDto();
					case 392:
						return new PropsDto();
					case 393:
						return new ServerTimeDto();
					case 394:
						return new ShortXYPlayerDto();
					case 395:
						return new ShowNotify();
					case 396:
						return new SimpleXYPlayerDto();
					case 397:
						return new SystemNotify();
					case 398:
						return new TitleNotify();
					case 399:
						return new VipDto();
					case 400:
						return new WealthNotify();
					case 401:
						return new XYPlayerDto();
					case 402:
						return new Npc();
					case 403:
						return new NpcCollection();
					case 404:
						return new NpcDoubleTeleport();
					case 405:
						return new NpcFunction();
					case 406:
						return new NpcGeneral();
					case 407:
						return new NpcMonster();
					case 408:
						return new NpcOrnament();
					case 409:
						return new NpcPlot();
					case 410:
						return new NpcRandom();
					case 411:
						return new NpcSingleTeleport();
					case 412:
						return new NpcVariable();
					case 413:
						return new Plot();
					case 414:
						return new RandomTollgate();
					case 415:
						return new RandomTollgateInfo();
					case 416:
						return new RandomTollgateMissionInfo();
					case 417:
						return new SceneMap();
					case 418:
						return new SceneWeather();
					case 419:
						return new SceneWeatherPercent();
					case 420:
						return new Tollgate();
					case 421:
						return new DayNightNotify();
					case 422:
						return new EnterSceneNotify();
					case 423:
						return new KickoutSceneNotify();
					case 424:
						return new LeaveSceneNotify();
					case 425:
						return new NpcAppearNotify();
					case 426:
						return new NpcBusyNotify();
					case 427:
						return new NpcDisappearNotify();
					case 428:
						return new NpcStateDto();
					case 429:
						return new NpcTalkDto();
					case 430:
						return new PlanWalkPointNotify();
					case 431:
						return new PointResetNotify();
					case 432:
						return new RandomNpcStateDto();
					case 433:
						return new SceneDto();
					case 434:
						return new SceneWeatherNotify();
					case 435:
						return new ShortSceneDto();
					case 436:
						return new PveGameVideo();
					case 437:
						return new Tower();
					case 438:
						return new TowerDto();
					case 439:
						return new TowerNotify();
					case 440:
						return new TowerPveGameVideo();
					case 441:
						return new Treasure();
					case 442:
						return new PlayerTreasureDto();
					case 443:
						return new PropsParam_34();
					case 444:
						return new PlotMissionDto();
					case 446:
						return new SubmitCondition_15();
					case 447:
						return new SubmitCondition_16();
					case 448:
						return new AuthcodeChannel();
					case 449:
						return new AuthcodeType();
					case 450:
						return new GameFactor();
					case 451:
						return new TollgateOverGuide();
					case 452:
						return new RandomTollgateMonster();
					case 453:
						return new Question();
					case 454:
						return new QuestionType();
					case 455:
						return new PlayerQuestionDto();
					case 456:
						return new QuestionAnswerResultDto();
					case 457:
						return new SubmitCondition_17();
					case 458:
						return new TollgateEvent();
					case 459:
						return new TollgateEvents();
					case 460:
						return new GameVideoPlotAction();
					case 461:
						return new AreaMap();
					case 462:
						return new WorldMapDto();
					case 463:
						return new WorldMapSceneDto();
					case 464:
						return new BufferAiTypeClearState();
					case 465:
						// SkillParam_10 and _11 take 465 and 466 and come before _6 through _9 at
						// 467 to 470, so text ordering shows up again. _12 follows at 471. The
						// next batch, _13 through _21 at 482 to 490, is in plain numeric order
						// with ids rising with the suffix. _1 through _3 sit far earlier, at 357
						// to 359.
						return new SkillParam_10();
					case 466:
						return new SkillParam_11();
					case 467:
						return new SkillParam_6();
					case 468:
						return new SkillParam_7();
					case 469:
						return new SkillParam_8();
					case 470:
						return new SkillParam_9();
					case 471:
						return new SkillParam_12();
					case 472:
						return new WorldMapShowTransmitNotify();
					case 473:
						return new Help();
					case 474:
						return new PointChangeNotify();
					case 475:
						return new CheckInAccumulate();
					case 476:
						return new CheckInDaily();
					case 477:
						return new CheckInSpecial();
					case 478:
						return new LoginQueuePlayerDto();
					case 479:
						return new MpRevertState();
					case 480:
						return new NpcMaze();
					case 482:
						// Id 481 has no label, so this batch starts at 482. A call with 481
						// returns null.
						return new SkillParam_13();
					case 483:
						return new SkillParam_14();
					case 484:
						return new SkillParam_15();
					case 485:
						return new SkillParam_16();
					case 486:
						return new SkillParam_17();
					case 487:
						return new SkillParam_18();
					case 488:
						return new SkillParam_19();
					case 489:
						return new SkillParam_20();
					case 490:
						return new SkillParam_21();
					case 491:
						return new GemMixResultDto();
					case 492:
						return new PropsParam_35();
					case 493:
						return new SystemNotice();
					case 494:
						return new PlayerInfoNotify();
					case 495:
						// SystemNoticeNotify has no unsuffixed entry in this switch, and _1
						// through _8 run in order from 495 to 502. The rest are scattered one or a
						// few at a time: _9 and _10 at 542 and 543, up through _29 at 807.
						return new SystemNoticeNotify_1();
					case 496:
						return new SystemNoticeNotify_2();
					case 497:
						return new SystemNoticeNotify_3();
					case 498:
						return new SystemNoticeNotify_4();
					case 499:
						return new SystemNoticeNotify_5();
					case 500:
						return new SystemNoticeNotify_6();
					case 501:
						return new SystemNoticeNotify_7();
					case 502:
						return new SystemNoticeNotify_8();
					case 503:
						return new TextNotify();
					case 504:
						return new EquipmentQuality();
					case 505:
						return new EquipmentRefreshLock();
					case 506:
						return new SimpleLineupPetDto();
					case 507:
						return new RoundCustomer();
					case 508:
						return new NpcCollectionParam();
					case 509:
						return new NpcCollectionParam_1();
					case 510:
						return new NpcCollectionParam_2();
					case 511:
						return new NpcCollectionParam_3();
					case 512:
						return new AcceptCondition_7();
					case 513:
						return new CycleMission();
					case 514:
						return new CycleMissionType();
					case 515:
						return new RandomPoint();
					case 516:
						return new NpcCycleMission();
					case 517:
						return new CycleSubmitCondition();
					case 518:
						// In this block, higher suffixes got lower ids. SubmitCondition_23 through
						// _26 are 518 to 521 and _27 is 524, while _18 through _22 come after them
						// at 525 to 529. Two ids, 522 and 523, build other classes in between.
						// Look up an id by reading its label, never by counting suffixes.
						return new SubmitCondition_23();
					case 519:
						return new SubmitCondition_24();
					case 520:
						return new SubmitCondition_25();
					case 521:
						return new SubmitCondition_26();
					case 522:
						return new CycleMissionProgressNotify();
					case 523:
						return new CycleMissionTypeNotify();
					case 524:
						return new SubmitCondition_27();
					case 525:
						return new SubmitCondition_18();
					case 526:
						return new SubmitCondition_19();
					case 527:
						return new SubmitCondition_20();
					case 528:
						return new SubmitCondition_21();
					case 529:
						return new SubmitCondition_22();
					case 530:
						return new FallPet();
					case 531:
						return new PetDraw();
					case 532:
						return new PetItem();
					case 533:
						return new SubmitCondition_28();
					case 534:
						return new SubmitCondition_29();
					case 535:
						return new SubmitCondition_30();
					case 536:
						return new SubmitCondition_31();
					case 538:
						return new TreasureResultDto();
					case 539:
						return new Rank();
					case 540:
						return new RankAwards();
					case 541:
						return new PlayerTreasuresDto();
					case 542:
						return new SystemNoticeNotify_9();
					case 543:
						return new SystemNoticeNotify_10();
					case 544:
						return new ShortPetDto();
					case 545:
						return new AnnouncementDto();
					case 546:
						return new AnnouncementExpiredNotify();
					case 547:
						return new AnnouncementList();
					case 548:
						return new ActivityDto();
					case 549:
						return new ActivityExpiredNotify();
					case 550:
						return new ActivityListDto();
					case 551:
						return new EscortBuffNotify();
					case 552:
						return new EscortRobPvpGameVideo();
					case 553:
						return new GameFinishFocusNotify();
					case 554:
						return new GameStartFocusNotify();
					case 555:
						return new DemoGameVideo();
					case 556:
						return new ExampleGameVideo();
					case 557:
						return new ActivityLogicType();
					case 558:
						return new ActivityRewardReceiveNotify();
					case 559:
						return new PvpGameVideo();
					case 560:
						return new PetGrowthHole();
					case 562:
						return new PetGrowthTool();
					case 563:
						return new ActivityRewardItemDto();
					case 565:
						return new PetDrawPrize();
					case 566:
						return new PetDrawQuantity();
					case 567:
						return new PetDrawDto();
					case 568:
						return new PetDrawRecordDto();
					case 569:
						return new PetDrawRecordListDto();
					case 570:
						return new PetDrawResultDto();
					case 571:
						return new PetPrizeDto();
					case 572:
						return new PlayerPetDrawDto();
					case 573:
						return new PlayerPetGrowthDto();
					case 574:
						return new PlayerPetGrowthsDto();
					case 575:
						return new PetDrawUpdateNotify();
					case 576:
						return new PetDrawResultNotify();
					case 577:
						return new TrickState();
					case 578:
						return new PetGenealogy();
					case 579:
						return new GameVideoLineupAction();
					case 580:
						return new ShortContingentDto();
					case 581:
						return new ShortRoundSoldierDto();
					case 582:
						return new ShortSoldierDto();
					case 583:
						return new BrushBoss();
					case 584:
						return new LogonPvpGameVideo();
					case 585:
						return new MazeBornPoint();
					case 586:
						return new MazeData();
					case 587:
						return new MazeMonsterGroupData();
					case 588:
						return new MazeTypeData();
					case 589:
						return new SystemNoticeNotify_11();
					case 590:
						return new SystemNoticeNotify_12();
					case 591:
						return new SystemNoticeNotify_13();
					case 592:
						return new FirstDepositDto();
					case 593:
						return new MazeSceneDto();
					case 594:
						return new ActivityPlayerRankDto();
					case 595:
						return new ChallengeInviteNotify();
					case 596:
						return new ChallengeInviteResultDto();
					case 597:
						return new PlayerConfigDto();
					case 598:
						return new HelpDesc();
					case 599:
						return new PropsParam_37();
					case 600:
						return new PetFollowNotify();
					case 601:
						return new ChannelShowEquipment();
					case 602:
						return new ChannelShowPet();
					case 603:
						return new ChannelShowProp();
					case 604:
						return new PropsParam_38();
					case 605:
						return new PlayerUpdateNicknameNotify();
					case 606:
						return new NewGuyBenefitGoldConfig();
					case 607:
						return new NewGuyBenefitDto();
					case 608:
						return new LogonNotify();
					case 609:
						return new GuildPlayerContributionNotify();
					case 610:
						return new PlayerLogonNotify();
					case 611:
						return new PlayerLogoutNotify();
					case 612:
						// TitleUnlockCondition_10 is 612 and precedes _4 through _9 at 613 to 618.
						// _1 through _3 are much earlier, at 366 to 368.
						return new TitleUnlockCondition_10();
					case 613:
						return new TitleUnlockCondition_4();
					case 614:
						return new TitleUnlockCondition_5();
					case 615:
						return new TitleUnlockCondition_6();
					case 616:
						return new TitleUnlockCondition_7();
					case 617:
						return new TitleUnlockCondition_8();
					case 618:
						return new TitleUnlockCondition_9();
					case 619:
						return new SystemNoticeNotify_14();
					// Ids 620 and 621 have no labels, so 619 is followed by 622, and either
					// missing value returns null.
					case 622:
						return new PropsParam_39();
					case 623:
						return new AbsorbDamageState();
					case 624:
						return new TimingSystemNotice();
					case 625:
						return new SystemNoticeNotify_15();
					case 626:
						return new ChallengeBonus();
					case 627:
						return new PetDrawAdvanceRefreshResultDto();
					case 628:
						return new PetDrawResultListDto();
					case 629:
						return new ProvinceMap();
					case 630:
						return new RandomShopItem();
					case 631:
						return new RandomShopDto();
					case 632:
						return new RandomShopItemDto();
					case 633:
						return new PvpInviteGameVideo();
					case 634:
						return new PvpInviteNotify();
					case 635:
						return new PvpInviteResultDto();
					case 636:
						return new LittleHelper();
					case 637:
						return new SubmitCondition_32();
					case 638:
						return new MazeDelayResultDto();
					case 639:
						return new SystemNoticeNotify_16();
					case 640:
						return new DrawAction();
					case 641:
						return new FallDrawPrice();
					case 642:
						return new MonsterGrade();
					case 643:
						return new MonsterGradeAddition();
					case 644:
						return new PropsParam_40();
					case 645:
						return new GemGradeData();
					case 646:
						return new GemAutoMixResultDto();
					case 647:
						return new PropertyRarity();
					case 648:
						return new PlayerCopyListDto();
					case 649:
						return new PlayerSimpleCopyDto();
					case 650:
						return new AreaMapDto();
					case 651:
						return new AreaMapSceneDto();
					case 653:
						return new GuildHolyTree();
					case 654:
						return new GuildHolyTreeGrowth();
					case 655:
						return new HolyTreeEvent();
					case 656:
						return new GuildHolyTreeDto();
					case 657:
						return new GuildHolyTreeUpGradeNotify();
					case 658:
						return new Section();
					case 659:
						return new Dress();
					case 660:
						return new GuildHolyTreeMatureNotify();
					case 661:
						return new DressProp();
					case 662:
						return new GuildHolytreeNofity();
					case 663:
						return new DressDto();
					case 664:
						return new PlayerDressDto();
					case 665:
						return new DressUpdateNotify();
					case 666:
						return new PlayerBuyMallItemDto();
					case 667:
						return new PlayerBuyMallItemListDto();
					case 668:
						return new PetPartOpenGrade();
					case 670:
						return new ActivityUIShowNotify();
					case 671:
						return new PropsParam_41();
					case 672:
						return new DonateFlowerNotify();
					case 674:
						return new PetQualificationDto();
					case 675:
						return new TowerRankDto();
					case 676:
						return new TowerRankListDto();
					case 677:
						return new CharmUpdateNotify();
					case 678:
						return new SystemNoticeNotify_17();
					case 679:
						return new NewGuyAchievement();
					case 680:
						return new NewGuyAchievementCondition();
					case 681:
						return new NewGuyAchievementConditionDto();
					case 682:
						return new NewGuyAchievementDto();
					case 683:
						return new PlayerNewGuyAchievementDto();
					case 684:
						return new PlayerGoodsDto();
					case 685:
						return new PlayerGoodsExpiredNotify();
					case 686:
						return new PointReset();
					case 687:
						return new Goods();
					case 688:
						return new PetIntimateNotify();
					case 689:
						return new NewGuyAchievementUpdateNotify();
					case 690:
						return new SubmitCondition_33();
					case 691:
						return new Cornucopia();
					case 692:
						return new PlayerCornucopiaBodyDto();
					case 693:
						return new PlayerCornucopiaDto();
					case 694:
						return new BossActivityEnterNotify();
					case 695:
						return new BossActivityBeginNotify();
					case 696:
						return new BossActivityEndNotify();
					case 697:
						return new BossActivitySceneDto();
					case 698:
						return new BossActivityInfoDto();
					case 699:
						return new BossActivityTopListUpdateNotify();
					case 700:
						return new BossUpdateNotify();
					case 701:
						return new PlayerBossActivityInfoDto();
					case 702:
						return new BossActivityRankBonus();
					case 703:
						return new BossInfoDto();
					case 704:
						return new BossActivityPlayerCountUpdateNotify();
					case 705:
						return new BossActivityPlayerGameReport();
					case 706:
						return new BuffDto();
					case 707:
						return new CatchPetTip();
					case 708:
						return new BossActivityPveGameVideo();
					case 709:
						return new BossGradeReward();
					case 710:
						return new GuildTitleNofity();
					case 711:
						return new SystemNoticeNotify_18();
					case 712:
						return new SystemNoticeNotify_19();
					case 713:
						return new SystemNoticeNotify_20();
					case 714:
						return new SystemNoticeNotify_21();
					case 715:
						return new SystemNoticeNotify_22();
					case 716:
						return new SystemNoticeNotify_23();
					case 717:
						return new SceneBossDto();
					case 718:
						return new TowerAutoGameDto();
					case 719:
						return new TowerAutoGameStopNotify();
					case 720:
						return new TowerLevelUpdateNotify();
					case 721:
						return new SubmitCondition_34();
					case 722:
						return new SystemNoticeNotify_24();
					case 723:
						return new TowerStateUpdateNotify();
					case 724:
						return new PetCallPlatform();
					case 725:
						return new Chapter();
					case 726:
						return new Journal();
					case 727:
						return new JournalDto();
					case 728:
						return new PetCallResultDto();
					case 729:
						return new JournalNotify();
					case 730:
						return new PetMount();
					case 731:
						return new PlayerPetDrawUpdateNotify();
					case 732:
						return new CycleRefreshRewardLevel();
					case 733:
						return new CycleRefreshMissonDto();
					case 734:
						return new PlayerCycleRefreshMissonDto();
					case 735:
						return new ChallengeWinStreakNotify();
					case 736:
						return new Cultivation();
					case 737:
						return new GodsConfig();
					case 738:
						return new PetLevel();
					case 739:
						return new CultivationProperty();
					case 740:
						return new PetCultivationUpgradeNotify();
					case 741:
						return new SubmitCondition_35();
					case 742:
						return new SubmitCondition_36();
					case 743:
						return new SubmitCondition_37();
					case 744:
						return new SubmitCondition_38();
					case 745:
						return new SubmitCondition_39();
					case 746:
						return new SubmitCondition_40();
					case 747:
						return new SubmitCondition_41();
					case 748:
						return new SimpleBattlePropertiesDto();
					case 749:
						return new TrickParam_5();
					case 750:
						return new SystemNoticeNotify_25();
					case 751:
						return new Score();
					case 752:
						return new Stair();
					case 753:
						return new CrossLobby();
					case 754:
						return new CrossPvpGameVideo();
					case 755:
						return new SystemNoticeNotify_26();
					case 756:
						return new CrossPlayerScoreRankDto();
					case 757:
						return new CrossPlayerScoreRankList();
					case 758:
						return new CrossPlayerGameReport();
					case 759:
						return new CancelCrossSignupNotify();
					case 760:
						return new CrossPvpBattleReport();
					case 761:
						return new GameDestroyNotify();
					case 762:
						return new MallItemUpdateNotify();
					case 763:
						return new OnlineBonusData();
					case 764:
						return new PlayerOnlineBonusDto();
					case 765:
						return new DisableTalkNotify();
					case 766:
						return new SystemNoticeNotify_27();
					case 767:
						return new GameVideoTipsAction();
					case 769:
						// Id 768 has no label, so 767 is followed by 769, and a call with 768
						// returns null.
						return new GuildBattleResourceConfig();
					case 770:
						return new AddAllianceNotify();
					case 771:
						return new AllyNotify();
					case 772:
						return new DismissAllianceNotify();
					case 773:
						return new GuildBattleBeginNotify();
					case 774:
						return new GuildBattleEnterNotify();
					case 775:
						return new GuildBattleForecast();
					case 776:
						return new GuildBattleInfoDto();
					case 777:
						return new GuildBattleSceneDto();
					case 778:
						return new SimpleGuildDto();
					case 779:
						return new AuthcodeResponse();
					case 780:
						return new NpcResourceCollect();
					case 781:
						return new ResourcePointInfoDto();
					case 782:
						return new ResourceSeatDto();
					case 783:
						return new ResourceNpcStateDto();
					case 784:
						return new GuildBattlePvpGameVideo();
					case 785:
						return new GuildBattleEndNotify();
					case 786:
						return new ResourcePointUpdateNotify();
					case 787:
						return new NpcGate();
					case 788:
						return new GuildBattlePvpGameReport();
					case 789:
						return new GuildBattleRankBonus();
					case 790:
						return new PlayerGuildBattleInfoDto();
					case 791:
						return new QueueInNotify();
					case 792:
						return new QueueOutNotify();
					case 793:
						return new SeatPlayerInfoDto();
					case 794:
						return new GateNpcStateDto();
					case 795:
						return new GuildBattleCleanNotify();
					case 796:
						return new PlayerCollectResultNotify();
					case 797:
						return new AllyRemoveNotify();
					case 798:
						return new CycleRefreshGradeInterval();
					case 799:
						return new GameOnHookTimesUpdNotify();
					case 800:
						return new PlayerGameOnHookDto();
					case 801:
						return new PropsParam_42();
					case 802:
						return new GameUIUp();
					case 803:
						return new EquipmentRefine();
					case 804:
						return new ChallengeStreakNotify();
					case 805:
						return new DepositNotify();
					case 806:
						return new SystemNoticeNotify_28();
					case 807:
						return new SystemNoticeNotify_29();
					case 809:
						return new GradeReward();
					case 810:
						return new PlayerGradeRewardDto();
					case 811:
						// AcceptCondition_8 is the last variant of that class here. It sits 299
						// ids after _7 at 512.
						return new AcceptCondition_8();
					case 812:
						return new SkillParam_22();
					case 813:
						return new SkillParam_23();
					// 814 is the highest label, so 815 and above return null the same way as an id
					// below 101.
					case 814:
						return new Nature();
				}
			} catch(System.Exception e) {
				// Debug.LogException writes the exception, with its stack trace, to the Unity
				// console. The exception is not rethrown. Control falls out of the catch to the
				// final return, so the caller never sees the exception and receives only null. The
				// log entry is the one place that tells a failed construction apart from an
				// unlisted id.
				Debug.LogException(e);
			}
			// Reached when no label matched or a constructor threw. Ids inside the 101 to 814
			// range that have no label also end up here: 230, 284, 320, 373, 391, 445, 481, 537,
			// 561, 564, 620, 621, 652, 669, 673, 768 and 808. Callers that use the result should
			// check for null before casting or reading members, since a member access on null
			// throws NullReferenceException.
			return null;
		}
	}
}
