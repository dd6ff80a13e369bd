/*
 * Fills one pet row of a battle report and tells the caller whether the pet has reached its
 * experience cap. setData first copies the PetDto into _dto, because every display step after it
 * reads that field: face, name, level or cultivation stars, grade, experience gain, intimacy,
 * battle-line badge, attack type and quality frame. A grade-up starts Play, which flickers the
 * gradeUp sprite until Stop is called. clear drops the data and hides the row. Destroy releases
 * the face texture by _dto.petId, so it needs the data still set.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class BattleReportPetCell : MonoBehaviour
{
    public UITexture faceView;

    public UILabel petName;

    public UISprite levelSprte;
    public UISprite typeSprite;
    public UISprite battleLineSprite;

    public UILabel petGrade;

    public UISprite gradeUp;

    public UILabel petExp;

    public UILabel loveLbl;

    //品质1-5          编辑器显示
    public UISprite qualitySprite;

    //神兽的组
    public GameObject godGroup;
    //之前编辑器中的UISprite数量显示
    public List<UISprite> godStarList;

    private PetDto _dto;

    void Start()
    {

    }

    void Update()
    {

    }

    //经验十分满了   返回值 true 满了
    public bool setData(PetDto dto, long exp,bool isUpGrade)
    {
        // Activating the row first means a cell hidden by clear is shown again when it is reused.
        gameObject.SetActive(true);

        this._dto = dto;

        PetFaceIcon1Loader.Instance.LoadToUITexture(faceView, this._dto.petId);


        petName.text = this._dto.name.createColorText(AppUtils.GetColorByPetQuality(this._dto));

        handleLevelOrCultivation();

        if (isUpGrade)
        {
            petGrade.text = ("Lv" + this._dto.grade).createColorText("FFCC41");

            gradeUp.gameObject.SetActive(true);

            Play();
        }
        else
        {
            petGrade.text = ("Lv" + this._dto.grade).createColorText("FFFFFF");

            gradeUp.gameObject.SetActive(false);
        }

        bool isFull = false;


        //大于  所预订的满级
        if (_dto.grade >= AppUtils.getBaseFactor(1245, 45f))
        {
            petExp.text = "已满级".gettext();
        }
        else
        {
            int addPetGradeMax = PlayerModel.Instance.GetPlayer().grade + (int)AppUtils.getBaseFactor(1246, 5f);
            //将要满级
            if (_dto.grade == addPetGradeMax)
            {
                //需要经验
                long needExp = _dto.petGrade.needExp[_dto.pet.population - 1];

                //当前 经验+战报经验 大于需要的经验===满级
                if (_dto.exp + exp >= needExp)
                {
                    // Worked example: needExp 1000, _dto.exp 900 and battle exp 300 give 1200 ≥
                    // 1000, so exp becomes 1000 − 900 − 1 = 99, one short of the level-up, and is
                    // shown in red. The clamp to 0 covers a pet already past needExp.
                    exp = needExp - _dto.exp - 1;

                    if (exp < 0)
                    {
                        exp = 0;
                    }


                    isFull = true;

                    petExp.text = "+Exp " + exp.ToString().createColorText("FF0000");
                }
                else
                {
                    petExp.text = "+Exp " + exp;
                }

            }
            //人物等级+5宠物满级  大于了
            else if (_dto.grade > addPetGradeMax)
            {
                // A pet above the player-based cap gains nothing and is reported as full.
                exp = 0;

                isFull = true;

                petExp.text = "+Exp " + "0".createColorText("FF0000");
            }
            else
            {
                petExp.text = "+Exp " + exp;
            }
        }


        loveLbl.text = this._dto.intimate.ToString();


        //是否是主场宠物    第一排支援宠物   否则是替补宠...
        if (PlayerModel.Instance.isPetInBattleLineFirst(_dto.id))
        {
            battleLineSprite.gameObject.SetActive(true);


            battleLineSprite.spriteName = "StartingA";
        }
        else if (PlayerModel.Instance.isPetInBattleLineBench(_dto.id))
        {
            battleLineSprite.gameObject.SetActive(true);

            battleLineSprite.spriteName = "BenchA";
        }
        else
        {
            battleLineSprite.gameObject.SetActive(false);
        }


        // The icon starts hidden, so a type other than 0 or 1 shows no icon.
        typeSprite.gameObject.SetActive(false);

        if (_dto.pet.type == 0)
        {
            typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetPhy";
        }
        else if (_dto.pet.type == 1)
        {
            typeSprite.gameObject.SetActive(true);
            typeSprite.spriteName = "PetMagic";
        }

        qualitySprite.spriteName = AppUtils.GetPetQualityUIAtlasName(_dto);

        return isFull;
    }


    private void handleLevelOrCultivation()
    {
        //神 修炼阶段
        if (_dto.pet.variety == 0)
        {
            // Variety 0 shows levelSprte named after the level number, so level 3 uses sprite "3".
            // Other varieties show the star group instead.
            NGUITools.SetActiveSelf(levelSprte.gameObject, true);
            levelSprte.spriteName = "" + _dto.level;

            godGroup.SetActive(false);
            return;
        }

        NGUITools.SetActiveSelf(levelSprte.gameObject, false);
        godGroup.SetActive(true);


        int i = 0;
        // This lights one star per cultivation level and hides the rest up to three. godStarList
        // therefore needs at least three entries, and the level must not exceed that count.
        for (i = 0; i < _dto.cultivation.level; i++)
        {
            NGUITools.SetActiveSelf(godStarList[i].gameObject, true);
            godStarList[i].spriteName = _dto.cultivation.icon;
        }
        for (; i < 3; i++)
        {
            NGUITools.SetActiveSelf(godStarList[i].gameObject, false);
        }
    }

    public PetDto getData()
    {
        return _dto;
    }

    public void clear()
    {
        _dto = null;
        gameObject.SetActive(false);
    }



    /// <summary>
    /// Holds the current brightness phase of gradeUp, which flicker toggles.
    /// </summary>
    bool _flicker = false;

    public void Play ()
    {
        _flicker = true;
        // _flicker starts true and flicker inverts it before applying it, so the first call at
        // time 0 greys the sprite. After that it alternates every 0.5 seconds.
        InvokeRepeating ("flicker", 0, 0.5f);
    }

    void flicker ()
    {
        _flicker = !_flicker;
        SetExplored(_flicker);
    }

    public void Stop ()
    {
        // This only halts the repeat, so gradeUp keeps whatever colour the last tick set.
        CancelInvoke ("flicker");
    }

    public void SetExplored (bool b)
    {
        if (b)
        {
            gradeUp.color = new Color (1f, 1f, 1f);
        }
        else
        {
            gradeUp.color = new Color (143f / 255f, 143f / 255f, 143f / 255f);
        }
    }

    public void Destroy()
    {
        PetFaceIcon1Loader.Instance.UnLoad(_dto.petId);
    }
}
