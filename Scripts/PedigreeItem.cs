/*
 * Shows one slot of the tree. With a pet given and revealed, it shows the pet's name and an icon
 * whose sprite is named by the pet id. Otherwise it shows the unknown icon and hides the name and
 * icon through alpha.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.data;

public class PedigreeItem : MonoBehaviour {
	public UILabel petName;
	public UISprite petIconSprite;
	public UISprite petUnknowIconSprite;

    private Pet mPet = null;


    public void SetData(Pet pet_,  bool childGot_)
    {
        mPet = pet_;

        if (pet_ != null )
        {
            // The name is wrapped in NGUI colour markup.
            petName.text = "[ffc947]" + pet_.name + "[-]";
            petIconSprite.spriteName = pet_.id.ToString(); 

            if ( childGot_ == true )
            {
                petIconSprite.color = new Color(1, 1, 1, 1);
                petUnknowIconSprite.alpha = 0;
                petIconSprite.alpha = 1;
                petName.alpha = 1;
                return;
            }
        }

        petName.alpha = 0;
        petIconSprite.alpha = 0;
        petUnknowIconSprite.alpha = 1;
    }
}
