using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// 妖灵合成规则: which pets two parents can make, shown before the compose request (which sends
/// the chosen result as "petId;degree").
/// A special recipe comes first: two given pets (either order, PetSpecialPetCompose), or a given
/// pet with a pet of a given race (PetSpecialRaceCompose); it costs its own material, kept in
/// ComposePetId / ComposeMaterialId / ComposeMaterialNum with Special set.
/// Then one result for each parent's race: the wild pet of that race with the highest
/// resultValue not above the parents' summed materialValue (the lowest one when all are above).
/// At most MAX_RESULT results, no pet twice; each keeps the larger degree of the parents.
/// </summary>
public class PetMixRule
{
    public const int MAX_RESULT = 3;

    public static bool Special { get; private set; }
    public static int ComposePetId { get; private set; }
    public static int ComposeMaterialId { get; private set; }
    public static int ComposeMaterialNum { get; private set; }

    public static List<PetDto> mix(PetDto positive_, PetDto negative_)
    {
        Special = false;
        ComposePetId = 0;
        ComposeMaterialId = 0;
        ComposeMaterialNum = 0;

        List<PetDto> results = new List<PetDto>();
        if (positive_ == null || negative_ == null || positive_.pet == null || negative_.pet == null)
        {
            return results;
        }
        int degree = positive_.degree > negative_.degree ? positive_.degree : negative_.degree;

        AddSpecial(results, positive_, negative_, degree);

        int value = positive_.pet.materialValue + negative_.pet.materialValue;
        AddRaceResult(results, positive_.raceId, value, degree);
        if (negative_.raceId != positive_.raceId)
        {
            AddRaceResult(results, negative_.raceId, value, degree);
        }
        return results;
    }

    private static void AddSpecial(List<PetDto> results_, PetDto positive_, PetDto negative_, int degree_)
    {
        foreach (PetSpecialPetCompose compose in DataCache.getArrayByCls<PetSpecialPetCompose>())
        {
            if ((compose.petId1 == positive_.petId && compose.petId2 == negative_.petId)
                || (compose.petId1 == negative_.petId && compose.petId2 == positive_.petId))
            {
                SetSpecial(results_, compose.resultPet, compose.composeMaterialId, compose.composeMaterialNum, degree_);
                return;
            }
        }
        foreach (PetSpecialRaceCompose compose in DataCache.getArrayByCls<PetSpecialRaceCompose>())
        {
            if ((compose.petId == positive_.petId && compose.raceId == negative_.raceId)
                || (compose.petId == negative_.petId && compose.raceId == positive_.raceId))
            {
                SetSpecial(results_, compose.resultPet, compose.composeMaterialId, compose.composeMaterialNum, degree_);
                return;
            }
        }
    }

    private static void SetSpecial(List<PetDto> results_, Pet resultPet_, int materialId_, int materialNum_, int degree_)
    {
        if (resultPet_ == null)
        {
            return;
        }
        Special = true;
        ComposePetId = resultPet_.id;
        ComposeMaterialId = materialId_;
        ComposeMaterialNum = materialNum_;
        results_.Add(createPetDto(resultPet_, degree_));
    }

    private static void AddRaceResult(List<PetDto> results_, int raceId_, int value_, int degree_)
    {
        if (results_.Count >= MAX_RESULT)
        {
            return;
        }
        Pet best = null;
        Pet lowest = null;
        foreach (Pet pet in DataCache.getArrayByCls<Pet>())
        {
            if (pet.raceId != raceId_ || pet.variety != Pet.VarietyType_Ghost || pet.resultValue <= 0)
            {
                continue;
            }
            if (pet.resultValue <= value_ && (best == null || pet.resultValue > best.resultValue))
            {
                best = pet;
            }
            if (lowest == null || pet.resultValue < lowest.resultValue)
            {
                lowest = pet;
            }
        }
        Pet result = best != null ? best : lowest;
        if (result == null || results_.Exists(dto => dto.petId == result.id))
        {
            return;
        }
        results_.Add(createPetDto(result, degree_));
    }

    /// <summary>
    /// A pet not owned by anyone, made from its config row, to show in cells and faces.
    /// </summary>
    public static PetDto createPetDto(Pet pet_, int degree_ = 0)
    {
        PetDto dto = new PetDto();
        if (pet_ == null)
        {
            return dto;
        }
        dto.pet = pet_;
        dto.petId = pet_.id;
        dto.name = pet_.name;
        dto.grade = pet_.grade;
        dto.level = pet_.level;
        dto.degree = degree_;
        dto.moodId = pet_.moodId;
        dto.raceId = pet_.raceId;
        dto.nature = pet_.nature;
        dto.type = pet_.type;
        dto.variety = pet_.variety;
        dto.aiId = pet_.gameAiId;
        dto.cultivationId = pet_.initCultivationId;
        dto.spiritualPower = pet_.initSpiritualPower;
        return dto;
    }
}
