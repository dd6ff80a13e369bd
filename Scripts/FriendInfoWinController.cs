/*
 * Runs a friend window in two modes. Open fills the name label and two grids of pet cells from a
 * FriendRelationDto's first and bench lineups. OpenSendMail instead clears the dto and shows only
 * the mail panel for a given name. Whether _dto is null decides if leaving or sending a mail just
 * hides the send panel or closes the whole window. The character validator is attached on each
 * open and detached in onClose.
 */
using UnityEngine;

using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using cn.gecko.commons.data;


public class FriendInfoWinController : MonoBehaviour {

	public UILabel nameLabel;
    public UILabel infoLabel;

	public UIPanel sendPanel;
	public UILabel sendLabel;
	public UIInput sendInput;
	
	public UIGrid petFirstView;
	public UIGrid petBenchView;

    public UIButton delBtn;
   
    private UnityEngine.GameObject mPetCellPrefab;

    private FriendRelationDto _dto;

    /// <summary>
    /// Mail recipient; set from the friend in Open or from the given name in OpenSendMail.
    /// </summary>
    private string _nickname = string.Empty;
    private void Awake()
    {
        mPetCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellPrefab") as GameObject;
    }
    
    private void Start()
    {
    }

    private void Update()
    {
      
    }
    
    public void Open(FriendRelationDto dto)
    {
        this.sendInput.validator += this.cnValidator;
        this.sendPanel.gameObject.SetActive(false);
        _dto = dto;
        _nickname = _dto.player.nickname;
        this.nameLabel.text = dto.player.nickname + "  Lv " + dto.player.grade;
        this.infoLabel.text = string.Empty;

        // Each lineup entry becomes a PetDto with grade fixed at 1 and level copied from the pet
        // data.
        foreach (ShortLineupPetDto petDto in dto.shortLineupDto.first)
        {
            PetDto pet = new PetDto();
            pet.petId = petDto.petId;
            pet.pet = petDto.pet;
            pet.name = petDto.pet.name;
            pet.grade = 1;
            pet.level = petDto.pet.level;
            pet.cultivationId = petDto.cultivationId;
            addPetFirstCell(pet);
        }


        foreach (ShortLineupPetDto petDto in dto.shortLineupDto.bench)
        {
            PetDto pet = new PetDto();
            pet.petId = petDto.petId;
            pet.pet = petDto.pet;
            pet.name = petDto.pet.name;
            pet.grade = 1;
            pet.level = petDto.pet.level;
            pet.cultivationId = petDto.cultivationId;
            addPetBenchCell(pet);
        }
    }

    /// <summary>
    /// Hides the delete button before filling the window, so info mode shows no remove option.
    /// </summary>
    public void OpenInfo(FriendRelationDto dto)
    {
        NGUITools.SetActive(delBtn.gameObject, false);
        this.Open(dto);
    }

    public void OpenSendMail(string playerName)
    {
        // A null _dto marks mail-only mode; onExitSend and onSend then close the window instead of
        // only hiding the panel.
        _dto = null;
        _nickname = playerName;
        this.sendInput.validator += this.cnValidator;
        this.sendPanel.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Cells are scaled to 0.75 and the grid is repositioned after each add, so n pets cause n
    /// repositions.
    /// </summary>
    private void addPetFirstCell(PetDto dto)
    {
        UnityEngine.GameObject prefab = mPetCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }

        UnityEngine.GameObject cell = Utility.AddChild(petFirstView.gameObject, prefab);
        cell.transform.localScale = new Vector3(0.75f, 0.75f, 1);

        PetTextureCell petCell = cell.GetComponent<PetTextureCell>();
        petCell.setData(dto);
        petCell.SetLoveGroupActive(false);
        petFirstView.Reposition();
    }
    
    private void addPetBenchCell(PetDto dto)
    {
        UnityEngine.GameObject prefab = mPetCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }

        UnityEngine.GameObject cell = Utility.AddChild(petBenchView.gameObject, prefab);
        cell.transform.localScale = new Vector3(0.75f, 0.75f, 1);

        PetTextureCell petCell = cell.GetComponent<PetTextureCell>();
        petCell.setData(dto);
        petCell.SetLoveGroupActive(false);
        petBenchView.Reposition();
    }


    public void onSendBtn()
    {
        this.sendPanel.gameObject.SetActive(true);
    }

    public void onRemoveBtn()
    {
        FriendModel.Instance.removeFriend(_dto);
        this.onClose();
    }

    public void onExitSend()
    {
        if (_dto != null)
        {
            this.sendPanel.gameObject.SetActive(false);
        }
        else {
            this.onClose();
        }
    }

    /// <summary>
    /// The body is read from sendLabel, and the subject is a translated fixed text.
    /// </summary>
    public void onSend()
    {
        MailModel.Instance.sendMail(_nickname, I18nMessagesManager.gettext("好友信件") , this.sendLabel.text);
        if (_dto != null)
        {
            this.sendPanel.gameObject.SetActive(false);
        }
        else
        {
            this.onClose();
        }
    }

    /// <summary>
    /// Reads the friend's name and id from _dto, which Open sets.
    /// </summary>
    public  void OnTalk()
    {
        ProxyFriendInfoModuel.Close();
        ProxyChatPanelModule.Open(_dto.player.nickname,_dto.player.id);
    }
	
	/// <summary>
	/// Returning '\0' drops the typed character. Any character with a glyph in the input label's
	/// bitmap font is accepted, so the allowed set is whatever that font contains.
	/// </summary>
	char cnValidator(string curText, char nextChar)
    {
		BMGlyph glyph = this.sendInput.label.font.bmFont.GetGlyph(nextChar);
        if (null == glyph)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("请输入简体中文,字母,数字"));
            return '\0';
        }
        return nextChar;
	}
    private void OnPresent()
    {
        ProxyFriendInfoModuel.OpenPresent(_dto);
    }
    /// <summary>
    /// Detaches the validator added by Open or OpenSendMail before closing.
    /// </summary>
    public void onClose()
    {
        this.sendInput.validator -= this.cnValidator;
        ProxyFriendInfoModuel.Close();
    }
}
