/*
 * Keeps the pet illustration list and the per-race groups of newly received pets. Start requests
 * the list. OnListResponse stores it, counts status-2 entries into ReceivedPetCount and appends
 * placeholder entries for pets unlocked by player grade but missing from the list.
 * UpDatePetIllustration merges server notifies into the list by pet id. It raises the count when
 * an entry's status reaches 2, records newly added pets in mNewPetDict by raceId and fires
 * callUpdatePetIllustration. The query methods read this shared state; status 1 or 2 counts as
 * met, but only status 2 counts as received.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.services;
using UnityEngine;

/// <summary>
/// 妖灵图鉴数据model
/// </summary>
public class IllustrationModel
{

    public delegate void Event_PetIllustration(PetIllustrationNotify petNotify);
    /// <summary>
    /// Call this delegate if we should  update pet illustration.
    /// </summary>
    public Event_PetIllustration callUpdatePetIllustration;

    /// <summary>
    /// Severver list response in dataList. Call UpDate pet ,when receive pet illustration notify 
    /// </summary>
    /// <value></value>
    private DataList dataList;

    /// <summary>
    /// Save pet information witch can new or have new skills.Group by raceId.
    /// </summary>
    private Dictionary<int, NewPetModel> mNewPetDict;

	/// <summary>
	/// Count of list entries with status 2, excluding placeholders added by OnListResponse.
	/// </summary>
	private int mReceivedPetCount;

	public IllustrationModel()
	{
		mNewPetDict = new Dictionary<int, NewPetModel>();
		dataList = new DataList();
    }

	public int ReceivedPetCount { get { return mReceivedPetCount; } }

	public void Start()
	{
        ServiceRequestAction.requestServer(IllustrationService.pets(), string.Empty, OnListResponse);
	}

    private void OnListResponse(GeneralResponse e)
    {
        // Each list response replaces the new-pet groups, so earlier new marks are dropped.
        mNewPetDict = new Dictionary<int, NewPetModel>();

        dataList = e as DataList;

        //Collect received pet count
		InitReceivedPetCount();

        //Pet unlock but not in dataList we need to manaully add a temp info
        //status = 2 mean the temp info will not add to mReceivedPetCount.
        List<Pet> petlist = DataCache.getArrayByCls<Pet>();
        // Pets unlocked by grade but not listed are added as status 2 with isNew false. They never enter
        // the new-pet groups, and each one fires callUpdatePetIllustration.
        for (int i = 0; i < petlist.Count; i++)
        {
            // Pets with unlockGrade 0 never get a placeholder, because isPetUnlock requires
            // unlockGrade above 0.
            if (isPetUnlock(petlist[i]) && !isPetListed(petlist[i].id))
            {
                PetIllustrationNotify notify = new PetIllustrationNotify();
                notify.id = petlist[i].id;
                notify.pet = petlist[i];
                notify.status = 2;
                // The count is saved and restored because UpDatePetIllustration would add 1 for a
                // new status-2 entry. With 3 received pets plus one placeholder, the count stays
                // 3.
                int receivedCount = mReceivedPetCount;
                UpDatePetIllustration(notify, false);
                mReceivedPetCount = receivedCount;
            }
        }
    }

    private bool isPetListed(int petId)
    {
        for (int i = 0, length = dataList.items.Count; i < length; i++)
        {
            PetIllustrationNotify petNotify = dataList.items[i] as PetIllustrationNotify;
            if (petNotify.id == petId) return true;
        }
        return false;
    }

	private void InitReceivedPetCount()
	{
		mReceivedPetCount = 0;
		int count = 0;
		if (dataList == null || dataList.items == null) return;
		List<object> items = dataList.items;
        for (int i = 0, length = items.Count; i < length; i++)
        {
            PetIllustrationNotify notify = items[i] as PetIllustrationNotify;
            // Only status 2 counts as received; status 1 entries are met but not received.
            if (notify.status == 2)
            {
                count++;
            }
        }
		mReceivedPetCount = count;
	}

    public DataList GetDataList()
    {
        return dataList;
    }

    /// <summary>
    /// True only if the pet is listed and either has status 2 or is unlocked by grade. If the pet's
    /// config is missing, status 2 alone decides. Unlisted ids give false.
    /// </summary>
    public bool hasPet(int petId)
    {
        for (int i = 0, length = dataList.items.Count; i < length; i++)
        {
            PetIllustrationNotify petNotify = dataList.items[i] as PetIllustrationNotify;
            if (petNotify.id == petId)
            {
                Pet pet = DataCache.getDtoByCls<Pet>(petId);
                if (pet != null)
                {

                    return petNotify.status == 2 || isPetUnlock(pet);
                }
                else
                {
                    return petNotify.status == 2;
                }
            }
        }
        return false;
    }

    private bool isPetUnlock(Pet pet)
    {
        // For example, grade 10 with unlockGrade 10 gives true, and any pet with unlockGrade 0
        // gives false.
        return PlayerModel.Instance.GetPlayer().grade >= pet.unlockGrade && pet.unlockGrade > 0;
    }

    public bool petHasMet(int petId)
    {
        for (int i = 0, length = dataList.items.Count; i < length; i++)
        {
            PetIllustrationNotify petNotify = dataList.items[i] as PetIllustrationNotify;
            if (petNotify.id == petId)
            {
                // Only the first entry with this id is checked.
                return petNotify.status == 1 || petNotify.status == 2;
            }
        }
        return false;
    }

    /// <summary>
    /// Follows the same merge as UpDatePetIllustration, but it stops at the first match and fires
    /// the callback only when it appends a new entry.
    /// </summary>
    public void UpdatePetIllustrationForTest(PetIllustrationNotify petNotify)
    {
        foreach (PetIllustrationNotify notify in dataList.items)
        {
            if (notify.pet.id == petNotify.pet.id)
            {
                if (notify.status != 2 && petNotify.status == 2) mReceivedPetCount++;
                notify.status = petNotify.status;
                return;
            }
        }
        if (petNotify.status == 2) mReceivedPetCount++;
        AddNewPetToDict(petNotify.pet.raceId, petNotify.id);
        dataList.items.Add(petNotify);
        if (callUpdatePetIllustration != null)
        {
            callUpdatePetIllustration(petNotify);
        }
    }

    /// <summary>
    /// Receive from the server
    /// </summary>
    /// <param name="petNotify"></param>
    public void UpDatePetIllustration(PetIllustrationNotify petNotify, bool isNew = true)
    {
        bool flag = false;
        // Every entry with the same pet id is updated, not just the first. Entries whose pet is
        // null are logged and skipped.
        foreach (PetIllustrationNotify notify in dataList.items)
        {
            if (notify.pet == null)
            {
                Debug.LogError("can not find pet,pet id = " + notify.id);
            }
            else if (notify.pet.id == petNotify.pet.id)
            {
                // The count rises only when the status changes to 2, so a repeated status-2 notify
                // is not counted twice, and a change away from 2 does not lower it.
                if (notify.status != 2 && petNotify.status == 2) mReceivedPetCount++;
                notify.status = petNotify.status;
                flag = true;
            }
        }
        if (!flag)
        {
            if (petNotify.status == 2) mReceivedPetCount++;
            if (isNew)
            //NOTICE if pet is unlock but has not notify got from server,isNew will be false.
            {
                AddNewPetToDict(petNotify.pet.raceId, petNotify.id);
            }
            dataList.items.Add(petNotify);
        }
        // The callback fires both for updated entries and for appended ones.
        if (callUpdatePetIllustration != null)
        {
            callUpdatePetIllustration(petNotify);
        }
    }

    public int NewPetCountInRace(int raceId)
    {
        if (mNewPetDict.ContainsKey(raceId))
        {
            return mNewPetDict[raceId].Count;
        }
        else
        {
            return 0;
        }
    }

    private void AddNewPetToDict(int raceId, int petId)
    {
        NewPetModel racePetModel = null;
        if (!mNewPetDict.ContainsKey(raceId))
        {
            racePetModel = new NewPetModel();
            mNewPetDict.Add(raceId, racePetModel);
        }
        else
        {
            racePetModel = mNewPetDict[raceId];
        }
        racePetModel.AddPet(petId);
    }

    public void RemovePetInRace(int raceId, int petId)
    {
        if (mNewPetDict.ContainsKey(raceId))
        {
            NewPetModel racePetModel = mNewPetDict[raceId];
            racePetModel.RemovePet(petId);
            if (racePetModel.Count == 0)
            {
                // An emptied group is removed, so NewPetCountInRace returns 0 through the missing
                // key.
                mNewPetDict.Remove(raceId);
            }
        }
    }

    public bool IsNewPet(int raceId_, int petId_)
    {
        if (mNewPetDict.ContainsKey(raceId_))
        {
            return mNewPetDict[raceId_].HasPet(petId_);
        }
        else
        {
            return false;
        }
    }


    public int MetPetCount()
    {
        if (dataList != null && dataList.items != null)
        {
            // Counts every entry, whatever its status, including placeholders.
            return dataList.items.Count;
        }
        else
        {
            return 0;
        }
    }


    /// <summary>
    /// Nested reused class . be used at new-pet model.
    /// </summary>
    private class NewPetModel
    {
        /// <summary>
        /// Each set holds one race's new pet ids. AddPet logs and ignores a duplicate id, so each
        /// id is stored once.
        /// </summary>
        private HashSet<int> mPets;

        public NewPetModel()
        {
            mPets = new HashSet<int>();
        }


        public int Count { get { return mPets.Count; } }


        public bool HasPet(int petId)
        {
            return mPets.Contains(petId);
        }

        public void AddPet(int petId)
        {
            if (mPets.Contains(petId))
            {
                Debug.LogError("petid => " + petId + " is repeat.");
                return;
            }
            mPets.Add(petId);
        }

        public void RemovePet(int petId)
        {
            mPets.Remove(petId);
        }

        public void ClearAll()
        {
            mPets.Clear();
        }
    }
}
