/*
 * Copies data in both directions between the game's domain objects under the modules namespaces
 * and the message classes of the same names in this namespace, with one static nested converter
 * per type. fillFrom writes a message's values into a domain object, and fillInto writes a domain
 * object's values into a message; both methods mutate a target the caller has already built and
 * return nothing. Base-class data is kept on the message side in a nested parent… field and handed
 * to the base type's converter together with the domain object itself. Nested objects and list
 * elements are converted by creating new instances and calling the element type's converter. Every
 * method here throws ArgumentNullException before writing anything when either argument is null.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        /// <summary>
        /// Converts a cultivation stage record made of id, name, level, restoreItemCount and icon,
        /// with no base part and no nested objects. The two directions differ only in how name and
        /// icon are handled: fillFrom assigns them unconditionally, while fillInto skips them when
        /// they are null.
        /// </summary>
        public static class CultivationConverter
        {
            /// <summary>
            /// Overwrites all five domain fields from the message. Name and icon are assigned
            /// whatever the message holds, so any earlier values on the target are replaced.
            /// </summary>
            public static void fillFrom(com.obrevel.xy.modules.pet.data.Cultivation target, Cultivation source)
            {
                // The source is tested before the target, so when both are null the exception
                // names source. No field is written until both tests pass.
                // ArgumentNullException(string) takes this string as the parameter name, so it
                // shows up in ParamName and in the message text.
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.name = source.name;
                target.level = source.level;
                target.restoreItemCount = source.restoreItemCount;
                target.icon = source.icon;
            }
            /// <summary>
            /// Copies the domain values into an existing message. Message fields are left unchanged
            /// wherever the matching domain value is null.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.pet.data.Cultivation source, Cultivation target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // A null name is never assigned, so the message keeps whatever name it already
                // had. For example, filling a message that holds a name from a domain object whose
                // name is null leaves the old name in place; icon below follows the same rule.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.level = source.level;
                target.restoreItemCount = source.restoreItemCount;
                if (source.icon != null)
                {
                    target.icon = source.icon;
                }
            }
        }
        /// <summary>
        /// Converts a per-pet configuration row with 21 fields. It links a pet (petId) to a
        /// cultivation stage (cultivationId) and holds two spiritual power values. For each of five
        /// attributes (power, agility, intelligence, endurance, spirit) it also holds a min, a max
        /// and a growing value. No relation between min and max is checked here; the values pass
        /// through as stored.
        /// </summary>
        public static class GodsConfigConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.pet.data.GodsConfig target, GodsConfig source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.petId = source.petId;
                target.name = source.name;
                target.cultivationId = source.cultivationId;
                target.upgradeSpiritualPower = source.upgradeSpiritualPower;
                target.initSpiritualPower = source.initSpiritualPower;
                target.minPower = source.minPower;
                target.maxPower = source.maxPower;
                target.powerGrowing = source.powerGrowing;
                target.minAgility = source.minAgility;
                target.maxAgility = source.maxAgility;
                target.agilityGrowing = source.agilityGrowing;
                target.minIntelligence = source.minIntelligence;
                target.maxIntelligence = source.maxIntelligence;
                target.intelligenceGrowing = source.intelligenceGrowing;
                target.minEndurance = source.minEndurance;
                target.maxEndurance = source.maxEndurance;
                target.enduranceGrowing = source.enduranceGrowing;
                target.minSpirit = source.minSpirit;
                target.maxSpirit = source.maxSpirit;
                target.spiritGrowing = source.spiritGrowing;
            }
            /// <summary>
            /// Mirrors fillFrom over the same 21 fields. Only name is guarded against null; every
            /// other field is assigned unconditionally.
            /// </summary>
            public static void fillInto(com.obrevel.xy.modules.pet.data.GodsConfig source, GodsConfig target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.petId = source.petId;
                // Keeps the message's existing name when the domain name is null, matching the
                // rule in CultivationConverter.fillInto.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.cultivationId = source.cultivationId;
                target.upgradeSpiritualPower = source.upgradeSpiritualPower;
                target.initSpiritualPower = source.initSpiritualPower;
                target.minPower = source.minPower;
                target.maxPower = source.maxPower;
                target.powerGrowing = source.powerGrowing;
                target.minAgility = source.minAgility;
                target.maxAgility = source.maxAgility;
                target.agilityGrowing = source.agilityGrowing;
                target.minIntelligence = source.minIntelligence;
                target.maxIntelligence = source.maxIntelligence;
                target.intelligenceGrowing = source.intelligenceGrowing;
                target.minEndurance = source.minEndurance;
                target.maxEndurance = source.maxEndurance;
                target.enduranceGrowing = source.enduranceGrowing;
                target.minSpirit = source.minSpirit;
                target.maxSpirit = source.maxSpirit;
                target.spiritGrowing = source.spiritGrowing;
            }
        }
        /// <summary>
        /// Converts a level row made of only id and propsCount. Both directions assign the two
        /// fields with no extra checks beyond the argument tests.
        /// </summary>
        public static class PetLevelConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.pet.data.PetLevel target, PetLevel source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.propsCount = source.propsCount;
            }
            public static void fillInto(com.obrevel.xy.modules.pet.data.PetLevel source, PetLevel target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.propsCount = source.propsCount;
            }
        }
        /// <summary>
        /// Converts a response-style DTO whose own fields are cultivationId, spiritualPower and
        /// maxSpiritualPower. The domain object is passed straight to GeneralResponseConverter, so
        /// it carries the base fields itself. The message, by contrast, keeps those base fields in
        /// the nested parentCultivationProperty.
        /// </summary>
        public static class CultivationPropertyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.pet.dto.CultivationProperty target, CultivationProperty source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // If the message has no parent part, the target's base fields are left untouched
                // rather than reset. A reused target can therefore keep base values from an
                // earlier fill.
                if (source.parentCultivationProperty != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCultivationProperty);
                }
                target.cultivationId = source.cultivationId;
                target.spiritualPower = source.spiritualPower;
                target.maxSpiritualPower = source.maxSpiritualPower;
            }
            public static void fillInto(com.obrevel.xy.modules.pet.dto.CultivationProperty source, CultivationProperty target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // The parent message is created only when it is missing; an existing one is reused
                // and has its fields overwritten. It has to exist before the next call, which is
                // given it as its target.
                if (target.parentCultivationProperty == null)
                {
                    target.parentCultivationProperty = new GeneralResponse();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCultivationProperty);
                target.cultivationId = source.cultivationId;
                target.spiritualPower = source.spiritualPower;
                target.maxSpiritualPower = source.maxSpiritualPower;
            }
        }
        /// <summary>
        /// Converts an upgrade notice holding the pet as a nested SimplePetDto and the
        /// oldCultivationId.
        /// </summary>
        public static class PetCultivationUpgradeNotifyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.pet.dto.PetCultivationUpgradeNotify target, PetCultivationUpgradeNotify source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // A fresh domain SimplePetDto is built and filled before it is assigned, so the
                // target never holds the message's own object. When the message has no playerPet,
                // the target's existing playerPet is kept, not cleared.
                if (source.playerPet != null)
                {
                    com.obrevel.xy.modules.pet.dto.SimplePetDto to1 = new com.obrevel.xy.modules.pet.dto.SimplePetDto();
                    com.obrevel.xy.proto.ProtobufConverterNet.SimplePetDtoConverter.fillFrom(to1, source.playerPet);
                    target.playerPet = to1;
                }
                target.oldCultivationId = source.oldCultivationId;
            }
            public static void fillInto(com.obrevel.xy.modules.pet.dto.PetCultivationUpgradeNotify source, PetCultivationUpgradeNotify target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // Same rule in reverse: a new message SimplePetDto is filled from the domain pet
                // and replaces target.playerPet. A null domain pet leaves the message's playerPet
                // as it was.
                if (source.playerPet != null)
                {
                    SimplePetDto _playerPet = new SimplePetDto();
                    com.obrevel.xy.proto.ProtobufConverterNet.SimplePetDtoConverter.fillInto(source.playerPet, _playerPet);
                    target.playerPet = _playerPet;
                }
                target.oldCultivationId = source.oldCultivationId;
            }
        }
        /// <summary>
        /// Converts a mission submit condition with copyId and passCount on top of the shared cycle
        /// condition, whose fields go through CycleSubmitConditionConverter. The converters for
        /// SubmitCondition_36 through _41 follow this same layout and differ only in their own
        /// fields.
        /// </summary>
        public static class SubmitCondition_35Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_35 target, SubmitCondition_35 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // The domain target itself is handed to the cycle converter, so its inherited
                // fields are filled first and copyId and passCount are set afterwards. Without a
                // parent part in the message, the inherited fields keep their previous values.
                if (source.parentSubmitCondition_35 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_35);
                }
                target.copyId = source.copyId;
                target.passCount = source.passCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_35 source, SubmitCondition_35 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // A missing parentSubmitCondition_35 is created so the base fields always have a
                // place in the message. After this step the message's parent is never null.
                if (target.parentSubmitCondition_35 == null)
                {
                    target.parentSubmitCondition_35 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_35);
                target.copyId = source.copyId;
                target.passCount = source.passCount;
            }
        }
        /// <summary>
        /// Own fields are equipmentId and identifyCount, copied after the cycle-condition base in
        /// both directions.
        /// </summary>
        public static class SubmitCondition_36Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_36 target, SubmitCondition_36 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // As in the _35 converter, the base part is read only when the message carries it.
                if (source.parentSubmitCondition_36 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_36);
                }
                target.equipmentId = source.equipmentId;
                target.identifyCount = source.identifyCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_36 source, SubmitCondition_36 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSubmitCondition_36 == null)
                {
                    target.parentSubmitCondition_36 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_36);
                target.equipmentId = source.equipmentId;
                target.identifyCount = source.identifyCount;
            }
        }
        /// <summary>
        /// Own fields are equipmentId and refreshCount, copied after the cycle-condition base in
        /// both directions.
        /// </summary>
        public static class SubmitCondition_37Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_37 target, SubmitCondition_37 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSubmitCondition_37 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_37);
                }
                target.equipmentId = source.equipmentId;
                target.refreshCount = source.refreshCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_37 source, SubmitCondition_37 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // Creates the parent only if absent, so an existing parentSubmitCondition_37 is
                // reused and overwritten.
                if (target.parentSubmitCondition_37 == null)
                {
                    target.parentSubmitCondition_37 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_37);
                target.equipmentId = source.equipmentId;
                target.refreshCount = source.refreshCount;
            }
        }
        /// <summary>
        /// Own fields are equipmentId and starCount, copied after the cycle-condition base in both
        /// directions.
        /// </summary>
        public static class SubmitCondition_38Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_38 target, SubmitCondition_38 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSubmitCondition_38 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_38);
                }
                target.equipmentId = source.equipmentId;
                target.starCount = source.starCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_38 source, SubmitCondition_38 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSubmitCondition_38 == null)
                {
                    target.parentSubmitCondition_38 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_38);
                target.equipmentId = source.equipmentId;
                target.starCount = source.starCount;
            }
        }
        /// <summary>
        /// The only own field is escortCount; all other data sits in the cycle-condition part.
        /// </summary>
        public static class SubmitCondition_39Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_39 target, SubmitCondition_39 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSubmitCondition_39 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_39);
                }
                target.escortCount = source.escortCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_39 source, SubmitCondition_39 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSubmitCondition_39 == null)
                {
                    target.parentSubmitCondition_39 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_39);
                target.escortCount = source.escortCount;
            }
        }
        /// <summary>
        /// The only own field is count; all other data sits in the cycle-condition part.
        /// </summary>
        public static class SubmitCondition_40Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_40 target, SubmitCondition_40 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSubmitCondition_40 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_40);
                }
                target.count = source.count;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_40 source, SubmitCondition_40 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSubmitCondition_40 == null)
                {
                    target.parentSubmitCondition_40 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_40);
                target.count = source.count;
            }
        }
        /// <summary>
        /// The only own field is winCount; all other data sits in the cycle-condition part.
        /// </summary>
        public static class SubmitCondition_41Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.mission.data.SubmitCondition_41 target, SubmitCondition_41 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSubmitCondition_41 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillFrom(target, source.parentSubmitCondition_41);
                }
                target.winCount = source.winCount;
            }
            public static void fillInto(com.obrevel.xy.modules.mission.data.SubmitCondition_41 source, SubmitCondition_41 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSubmitCondition_41 == null)
                {
                    target.parentSubmitCondition_41 = new CycleSubmitCondition();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.CycleSubmitConditionConverter.fillInto(source, target.parentSubmitCondition_41);
                target.winCount = source.winCount;
            }
        }
        /// <summary>
        /// Converts a compact battle stat block of nine fields: maxHp, mp, maxMp, actionSpeed,
        /// phyAttack, phyDefense, magicAttack, magicDefense and treatment. Its base fields are held
        /// by GeneralResponse. None of the stats is checked or derived; each one is a straight
        /// assignment in both directions.
        /// </summary>
        public static class SimpleBattlePropertiesDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto target, SimpleBattlePropertiesDto source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSimpleBattlePropertiesDto != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentSimpleBattlePropertiesDto);
                }
                target.maxHp = source.maxHp;
                target.mp = source.mp;
                target.maxMp = source.maxMp;
                target.actionSpeed = source.actionSpeed;
                target.phyAttack = source.phyAttack;
                target.phyDefense = source.phyDefense;
                target.magicAttack = source.magicAttack;
                target.magicDefense = source.magicDefense;
                target.treatment = source.treatment;
            }
            public static void fillInto(com.obrevel.xy.modules.player.dto.SimpleBattlePropertiesDto source, SimpleBattlePropertiesDto target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // Ensures the nested base message exists before delegating, reusing one that is
                // already present.
                if (target.parentSimpleBattlePropertiesDto == null)
                {
                    target.parentSimpleBattlePropertiesDto = new GeneralResponse();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentSimpleBattlePropertiesDto);
                target.maxHp = source.maxHp;
                target.mp = source.mp;
                target.maxMp = source.maxMp;
                target.actionSpeed = source.actionSpeed;
                target.phyAttack = source.phyAttack;
                target.phyDefense = source.phyDefense;
                target.magicAttack = source.magicAttack;
                target.magicDefense = source.magicDefense;
                target.treatment = source.treatment;
            }
        }
        /// <summary>
        /// Converts a trick parameter holding a list of ints, triggerTrickType, on top of the
        /// TrickParam base. The two directions treat the list differently: fillFrom replaces it
        /// with a new list, while fillInto adds to the list the message already has.
        /// </summary>
        public static class TrickParam_5Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.player.data.trick.TrickParam_5 target, TrickParam_5 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentTrickParam_5 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.TrickParamConverter.fillFrom(target, source.parentTrickParam_5);
                }
                // fillFrom always assigns a new list and copies the items in their original order.
                // For example, a message list holding 3 and 8 gives a new domain list holding 3
                // and 8. Whatever list the target had before is dropped.
                if (source.triggerTrickType != null)
                {
                    List<int> to1 = new List<int>();
                    target.triggerTrickType = to1;
                    foreach (int item0 in source.triggerTrickType)
                    {
                        to1.Add(item0);
                    }
                }
                else
                {
                    // A null message list still yields an empty list, so after fillFrom
                    // target.triggerTrickType is never null.
                    List<int> to1 = new List<int>();
                    target.triggerTrickType = to1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.player.data.trick.TrickParam_5 source, TrickParam_5 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentTrickParam_5 == null)
                {
                    target.parentTrickParam_5 = new TrickParam();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.TrickParamConverter.fillInto(source, target.parentTrickParam_5);
                // Items are appended to the list the message already holds; nothing is cleared and
                // no new list is made, so this relies on target.triggerTrickType already existing.
                // For example, a message list holding 1, filled from a domain list holding 3 and
                // 8, ends as 1, 3, 8. A null domain list leaves the message list unchanged.
                if (source.triggerTrickType != null)
                {
                    foreach (int item0 in source.triggerTrickType)
                    {
                        target.triggerTrickType.Add(item0);
                    }
                }
            }
        }
        /// <summary>
        /// Converts a system notice carrying player info, a petId and a cultivationId. The common
        /// notice fields are handled by SystemNotifyConverter through the nested
        /// parentSystemNoticeNotify_25.
        /// </summary>
        public static class SystemNoticeNotify_25Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_25 target, SystemNoticeNotify_25 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSystemNoticeNotify_25 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_25);
                }
                // Builds a new domain PlayerInfoNotify from the message's player info. When the
                // message has none, the target's existing playerInfo is kept.
                if (source.playerInfo != null)
                {
                    com.obrevel.xy.modules.notice.dto.PlayerInfoNotify to1 = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(to1, source.playerInfo);
                    target.playerInfo = to1;
                }
                target.petId = source.petId;
                target.cultivationId = source.cultivationId;
            }
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_25 source, SystemNoticeNotify_25 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSystemNoticeNotify_25 == null)
                {
                    target.parentSystemNoticeNotify_25 = new SystemNotify();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_25);
                // A new message PlayerInfoNotify replaces target.playerInfo only when the domain
                // object has player info; otherwise the message keeps its current value.
                if (source.playerInfo != null)
                {
                    PlayerInfoNotify _playerInfo = new PlayerInfoNotify();
                    com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, _playerInfo);
                    target.playerInfo = _playerInfo;
                }
                target.petId = source.petId;
                target.cultivationId = source.cultivationId;
            }
        }
        /// <summary>
        /// Converts a score entry made of an id and a list of item config ids. The list follows the
        /// same rules as in TrickParam_5Converter.
        /// </summary>
        public static class ScoreConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.data.Score target, Score source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // fillFrom gives the domain target a new list in the message's order, for example
                // 7 and 9 become a new list holding 7 and 9. A null message list gives an empty
                // list.
                if (source.itemConfigId != null)
                {
                    List<int> to1 = new List<int>();
                    target.itemConfigId = to1;
                    foreach (int item0 in source.itemConfigId)
                    {
                        to1.Add(item0);
                    }
                }
                else
                {
                    List<int> to1 = new List<int>();
                    target.itemConfigId = to1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.cross.data.Score source, Score target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // Appends to the message's existing itemConfigId list without clearing it. A
                // message that already holds 7 and is filled from 7 and 9 ends as 7, 7, 9.
                if (source.itemConfigId != null)
                {
                    foreach (int item0 in source.itemConfigId)
                    {
                        target.itemConfigId.Add(item0);
                    }
                }
            }
        }
        /// <summary>
        /// Converts a tier row made of id, name, minScore and minJoinCount. As in
        /// CultivationConverter, fillFrom assigns name as it is, while fillInto skips a null name.
        /// </summary>
        public static class StairConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.data.Stair target, Stair source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                target.name = source.name;
                target.minScore = source.minScore;
                target.minJoinCount = source.minJoinCount;
            }
            public static void fillInto(com.obrevel.xy.modules.cross.data.Stair source, Stair target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                target.id = source.id;
                // A null domain name leaves the message's name unchanged; the numeric fields
                // around it are always assigned.
                if (source.name != null)
                {
                    target.name = source.name;
                }
                target.minScore = source.minScore;
                target.minJoinCount = source.minJoinCount;
            }
        }
        /// <summary>
        /// Converts the CrossLobby DTO: stairId, localRank, joinCount, score and crossStatus. Its
        /// base fields go through GeneralResponseConverter, using the nested parentCrossLobby on
        /// the message side.
        /// </summary>
        public static class CrossLobbyConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CrossLobby target, CrossLobby source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentCrossLobby != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCrossLobby);
                }
                target.stairId = source.stairId;
                target.localRank = source.localRank;
                target.joinCount = source.joinCount;
                target.score = source.score;
                target.crossStatus = source.crossStatus;
            }
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CrossLobby source, CrossLobby target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentCrossLobby == null)
                {
                    target.parentCrossLobby = new GeneralResponse();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCrossLobby);
                target.stairId = source.stairId;
                target.localRank = source.localRank;
                target.joinCount = source.joinCount;
                target.score = source.score;
                target.crossStatus = source.crossStatus;
            }
        }
        /// <summary>
        /// Has no fields of its own. Both directions only move the base part through
        /// PvpGameVideoConverter, so on the message side all data lives in parentCrossPvpGameVideo.
        /// </summary>
        public static class CrossPvpGameVideoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo target, CrossPvpGameVideo source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // When the message has no parent part, fillFrom writes nothing and the target is
                // left exactly as it was.
                if (source.parentCrossPvpGameVideo != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.PvpGameVideoConverter.fillFrom(target, source.parentCrossPvpGameVideo);
                }
            }
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo source, CrossPvpGameVideo target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                // Creating the parent here ensures a message filled by fillInto always carries the
                // video data in its nested part.
                if (target.parentCrossPvpGameVideo == null)
                {
                    target.parentCrossPvpGameVideo = new PvpGameVideo();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.PvpGameVideoConverter.fillInto(source, target.parentCrossPvpGameVideo);
            }
        }
        /// <summary>
        /// Works like SystemNoticeNotify_25Converter but without cultivationId. It converts player
        /// info and petId on top of the SystemNotify base.
        /// </summary>
        public static class SystemNoticeNotify_26Converter
        {
            public static void fillFrom(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_26 target, SystemNoticeNotify_26 source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentSystemNoticeNotify_26 != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_26);
                }
                // A new domain PlayerInfoNotify is made for each call; when the message has none,
                // the target's playerInfo is kept.
                if (source.playerInfo != null)
                {
                    com.obrevel.xy.modules.notice.dto.PlayerInfoNotify to1 = new com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
                    com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillFrom(to1, source.playerInfo);
                    target.playerInfo = to1;
                }
                target.petId = source.petId;
            }
            public static void fillInto(com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_26 source, SystemNoticeNotify_26 target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentSystemNoticeNotify_26 == null)
                {
                    target.parentSystemNoticeNotify_26 = new SystemNotify();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_26);
                if (source.playerInfo != null)
                {
                    PlayerInfoNotify _playerInfo = new PlayerInfoNotify();
                    com.obrevel.xy.proto.ProtobufConverterNet.PlayerInfoNotifyConverter.fillInto(source.playerInfo, _playerInfo);
                    target.playerInfo = _playerInfo;
                }
                target.petId = source.petId;
            }
        }
        /// <summary>
        /// Converts one ranking row: rank, the player as a nested ShortXYPlayerDto, stairId and
        /// score, with base fields handled by GeneralResponseConverter.
        /// CrossPlayerScoreRankListConverter calls it once for each list element.
        /// </summary>
        public static class CrossPlayerScoreRankDtoConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto target, CrossPlayerScoreRankDto source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentCrossPlayerScoreRankDto != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCrossPlayerScoreRankDto);
                }
                target.rank = source.rank;
                // Builds a new domain ShortXYPlayerDto from the message's player. A missing player
                // leaves target.playerDto untouched, while rank, stairId and score are still
                // assigned.
                if (source.playerDto != null)
                {
                    com.obrevel.xy.modules.player.dto.ShortXYPlayerDto to1 = new com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
                    com.obrevel.xy.proto.ProtobufConverterNet.ShortXYPlayerDtoConverter.fillFrom(to1, source.playerDto);
                    target.playerDto = to1;
                }
                target.stairId = source.stairId;
                target.score = source.score;
            }
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto source, CrossPlayerScoreRankDto target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentCrossPlayerScoreRankDto == null)
                {
                    target.parentCrossPlayerScoreRankDto = new GeneralResponse();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCrossPlayerScoreRankDto);
                target.rank = source.rank;
                // Makes a new message ShortXYPlayerDto only when the domain row has a player;
                // otherwise the message keeps its current playerDto.
                if (source.playerDto != null)
                {
                    ShortXYPlayerDto _playerDto = new ShortXYPlayerDto();
                    com.obrevel.xy.proto.ProtobufConverterNet.ShortXYPlayerDtoConverter.fillInto(source.playerDto, _playerDto);
                    target.playerDto = _playerDto;
                }
                target.stairId = source.stairId;
                target.score = source.score;
            }
        }
        /// <summary>
        /// Converts a ranking list whose only own field is rankList, with each element passed to
        /// CrossPlayerScoreRankDtoConverter. Its base fields go through GeneralResponseConverter.
        /// </summary>
        public static class CrossPlayerScoreRankListConverter
        {
            public static void fillFrom(com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankList target, CrossPlayerScoreRankList source)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (source.parentCrossPlayerScoreRankList != null)
                {
                    com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillFrom(target, source.parentCrossPlayerScoreRankList);
                }
                // fillFrom builds a fresh domain list, converting each message element into a new
                // domain DTO and adding it in the same order. The element at index 0 in the
                // message therefore stays at index 0 in the result. A null message list yields an
                // empty list.
                if (source.rankList != null)
                {
                    List<com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto> to1 = new List<com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto>();
                    target.rankList = to1;
                    foreach (CrossPlayerScoreRankDto item0 in source.rankList)
                    {
                        // Each element gets its own new domain object, so the result shares no row
                        // objects with the message.
                        com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto to2 = new com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto();
                        com.obrevel.xy.proto.ProtobufConverterNet.CrossPlayerScoreRankDtoConverter.fillFrom(to2, item0);
                        to1.Add(to2);
                    }
                }
                else
                {
                    List<com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto> to1 = new List<com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto>();
                    target.rankList = to1;
                }
            }
            public static void fillInto(com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankList source, CrossPlayerScoreRankList target)
            {
                if (source == null)
                {
                    throw new System.ArgumentNullException("source == null");
                }
                if (target == null)
                {
                    throw new System.ArgumentNullException("target == null");
                }
                if (target.parentCrossPlayerScoreRankList == null)
                {
                    target.parentCrossPlayerScoreRankList = new GeneralResponse();
                }
                com.obrevel.xy.proto.ProtobufConverterNet.GeneralResponseConverter.fillInto(source, target.parentCrossPlayerScoreRankList);
                // Converted rows are appended to the message's existing rankList without clearing
                // it. With 2 rows already there and 3 in the domain list, the message ends with 5
                // rows. A null domain list leaves it unchanged.
                if (source.rankList != null)
                {
                    foreach (com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto item0 in source.rankList)
                    {
                        // A new message row is made for every domain element and filled before it
                        // is added, so the rows keep the domain list's order.
                        CrossPlayerScoreRankDto _rankDto = new CrossPlayerScoreRankDto();
                        com.obrevel.xy.proto.ProtobufConverterNet.CrossPlayerScoreRankDtoConverter.fillInto(item0, _rankDto);
                        target.rankList.Add(_rankDto);
                    }
                }
            }
        }
    }
}
