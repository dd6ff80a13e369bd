/*
 * Offers three pets for the hero chosen on the ChoseRole panel and hands the chosen index back to
 * that panel. Start builds a floating-text widget and three PetView children. UIButtonMessage
 * wires each child to OnSelectPet0, OnSelectPet1 or OnSelectPet2, and these all route into
 * SelectPet, which moves the focus highlight. The begin button stays hidden until an index from 0
 * to 2 is held. Clicking it hides this panel, writes FinalPetIndex on mLastPanel, calls its
 * FinishChose and destroys the pet views.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.data;

public class ChosePet : MonoBehaviour
{

    //进入游戏按钮
    public GameObject mBtnBeginGame;
    public GameObject mPetViewList;
    public ChoseRole mLastPanel;
    /// <summary>
    /// -1 means nothing is chosen yet; valid picks are 0, 1 and 2.
    /// </summary>
    public int mSelectIndex = -1;//被选择的序号


    private PetView[] mPets;
    //飘字
    private HUDText mText;


    // Use this for initialization
    void Start()
    {
        //飘字
        GameObject hudText = NGUITools.AddChild(this.gameObject, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/HUDText/HUDText") as GameObject);
        //位移偏移
        hudText.transform.localPosition += new Vector3(0, 0, -20);
        mText = hudText.GetComponentInChildren<HUDText>();

        InitPetList();
        //进入游戏按钮是否可见
        mBtnBeginGame.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the begin button again on every frame once a valid index is held.
        if (mSelectIndex > -1 && mSelectIndex < 3)
        {
            mBtnBeginGame.SetActive(true);
        }
    }

    private void InitPetList()
    {
        mPets = new PetView[3];
        int heroId = 1;
        // Gender 0 maps to hero 2 and any other value maps to hero 1, the same mapping ChoseRole
        // uses when it sends the creation request.
        if (mLastPanel.FinalGender == 0)
        {
            heroId = 2;
        }
        else
        {
            heroId = 1;
        }
        Hero hero = DataCache.getDtoByCls<Hero>(heroId);

        for (int i = 0; i < 3; i++)
        {
            GameObject petGO = NGUITools.AddChild(this.gameObject, ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/LoginPrefab/PetView") as GameObject);
            // The views are spaced 200 units apart, at x = -200, 0 and 200 for i = 0, 1 and 2.
            petGO.transform.localPosition = new Vector3(-200f + 200 * i, -10f, 0);

            //注册点击事件
            UIButtonMessage buttonMessage = petGO.AddComponent<UIButtonMessage>();
            buttonMessage.target = this.gameObject;
            // The handler is found by name at click time, so this string must match one of the
            // OnSelectPetN methods below.
            buttonMessage.functionName = "OnSelectPet" + i;

            //显示图标
            mPets[i] = petGO.GetComponent<PetView>();
            // hero.petId and hero.petDescription are read at indexes 0 to 2, so both need at least
            // three entries.
            mPets[i].InitPet(hero.petId[i], hero.petDescription[i]);
        }
    }


    private void SelectPet(int index)
    {
        // Clicking the pet that is already selected returns here and leaves its focus on.
        if (mSelectIndex == index) return;
        //取消之前的选中状态
        if (mSelectIndex >= 0 && mSelectIndex < 3)
        {
            mPets[mSelectIndex].ShowFocus(false);
        }
        //保存当前选择
        mSelectIndex = index;
        //合法性检查
        if (mSelectIndex >= 0 && mSelectIndex < 3)
        {
            //显示选中状态
            mPets[mSelectIndex].ShowFocus(true);
            //显示进入游戏按钮
            mBtnBeginGame.SetActive(true);
        }
    }


    private void OnClickBtnBeginGame()
    {
        this.gameObject.SetActive(false);
        // FinalPetIndex is set before FinishChose because FinishChose reads it when it builds the
        // creation request.
        mLastPanel.FinalPetIndex = mSelectIndex;
        mLastPanel.FinishChose();

        //销毁所有组件
        foreach (PetView pv in mPets) pv.Destory();

    }


    private void OnClickEmpty()
    {
        Debug.Log("OnClickEmpty");
        // The hint is shown only while no pet has been chosen.
        if (mSelectIndex == -1)
        {
            mText.Add(I18nMessagesManager.gettext("请选择第一只妖灵契约共同成长"), Color.white, 1);
        }
    }


    private void OnSelectPet0()
    {
        SelectPet(0);
        Debug.Log("OnSelectPet0");
    }

    private void OnSelectPet1()
    {
        SelectPet(1);
        Debug.Log("OnSelectPet1");
    }

    private void OnSelectPet2()
    {
        SelectPet(2);
        Debug.Log("OnSelectPet2");
    }
}
