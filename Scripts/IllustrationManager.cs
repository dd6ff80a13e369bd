using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;

/// <summary>
/// 妖灵图鉴: holds the one illustration model. The model is made, and asks the server for the met
/// and received pets, the first time anyone needs it.
/// </summary>
public class IllustrationManager
{
    private static readonly IllustrationManager instance = new IllustrationManager();

    public static IllustrationManager Instance
    {
        get
        {
            return instance;
        }
    }

    private IllustrationModel mModel;

    public IllustrationModel GetIllustrationModel()
    {
        if (mModel == null)
        {
            mModel = new IllustrationModel();
            mModel.Start();
        }
        return mModel;
    }

    /// <summary>
    /// Every pet of the pet table has a page in the handbook.
    /// </summary>
    public int PetTotalCount()
    {
        List<Pet> pets = DataCache.getArrayByCls<Pet>();
        return pets != null ? pets.Count : 0;
    }

    /// <summary>
    /// Test switch: marks every pet of the pet table as received.
    /// </summary>
    public void OpenAllPets()
    {
        IllustrationModel model = GetIllustrationModel();
        List<Pet> pets = DataCache.getArrayByCls<Pet>();
        if (pets == null)
        {
            return;
        }
        foreach (Pet pet in pets)
        {
            PetIllustrationNotify notify = new PetIllustrationNotify();
            notify.id = pet.id;
            notify.pet = pet;
            notify.status = PetIllustrationNotify.IllustrationStatus_Own;
            model.UpdatePetIllustrationForTest(notify);
        }
    }
}
