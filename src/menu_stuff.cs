/*
 * Shows a gift-purchase panel whose character and pet buttons are enabled only while something is
 * still locked in the save data; each order call hides the panel again.
 */
using UnityEngine;

public class menu_stuff : MonoBehaviour {

    void Start () {
	
	}
	
	 void Update () {
	
	}

    public void Show_Stuff()
    {
        GameObject.Find("chrcommit").GetComponent<UIImageButton>().isEnabled = this.IsChrEnabled();
        GameObject.Find("petcommit").GetComponent<UIImageButton>().isEnabled = this.IsPetEnabled();
        // The buttons are enabled before the panel moves in.
        Util.Move_Panel(base.gameObject, true, true);
    }


    void Hide_Stuff()
    {
        BaseGame.sound.Play_MultySound(CM_SOUND.EFF_BUTTON);
        Util.Move_Panel(base.gameObject, false, true);
    }

    void Call_Chr()
    {
        GameObject.Find("Pay").GetComponent<Pay>().Order("ChrGift");
        // Hiding also plays the button sound.
        this.Hide_Stuff();
    }

    void Call_Pet()
    {
        GameObject.Find("Pay").GetComponent<Pay>().Order("PetGift");
        this.Hide_Stuff();
    }

    private bool IsChrEnabled()
    {
        foreach (CHR_INFO current in SaveLoad.instance.Get_Data().logindata.CH)
        {
            // A level of 0 counts as a character still to unlock; an empty list gives false.
            if (current.LV == 0)
            {
                return true;
            }
        }
        return false;
    }

    private bool IsPetEnabled()
    {
        for (int i = 0; i < SaveLoad.instance.Get_Data().logindata.PET.Count; i++)
        {
            // pet_unlock must have at least as many entries as PET, since it is indexed by PET's
            // count.
            if (SaveLoad.instance.Get_Data().pet_unlock[i] != 1)
            {
                return true;
            }
        }
        return false;
    }

    
}
