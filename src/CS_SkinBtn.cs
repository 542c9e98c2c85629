/*
 * One shop button per skin. It stores the skin number and price, shows whether the skin is owned
 * and whether it is chosen, and on touch either selects an owned skin or opens the purchase
 * dialog. Selecting clears the choice marker on every object tagged SkinIcon, records the choice
 * with the player manager and swaps the ball.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_SkinBtn : MonoBehaviour {

    public GameObject imgChoice;
    public GameObject imgNotBuy;
    public GameObject layerPrice;
    public Text textPrice;

    private int skinNo;
    private int price;

    CS_GameMgr gameMgr;

    void Start () {
        // SetSkinInfo runs right after instantiation, before Start, and sets gameMgr, so these
        // defaults apply only when SetSkinInfo has not run and never overwrite its state.
        if(gameMgr == null) {
            gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
            imgChoice.SetActive(false);
            imgNotBuy.SetActive(true);
        }
    }

    void Update () {
    }

    public int GetSkinNo() {
        return skinNo;
    }

    public int GetPrice() {
        return price;
    }

    public Sprite GetImage()
    {
        return GetComponent<Image>().sprite;
    }

    public void SetSkinInfo(int skinNo, string name, int price) {
        if (gameMgr == null) {
            gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        }
        this.skinNo = skinNo;
        // Setting name on a component renames its GameObject.
        this.name = name;
        this.price = price;

        textPrice.text = price.ToString();
        // Only owned skins change the markers here, and for unowned skins the lock and price keep
        // whatever state the prefab has.
        if(gameMgr.playerMgr.isSkinBuy(skinNo)) {
            imgNotBuy.SetActive(false);
            layerPrice.SetActive(false);
        }

        if(gameMgr.playerMgr.GetSkinChoice() == skinNo) {
            imgChoice.SetActive(true);
        } else {
            imgChoice.SetActive(false);
        }
    }
    
    /// <summary>
    /// Touching the skin that is already chosen does nothing, and touching an unowned skin opens
    /// the purchase dialog.
    /// </summary>
    public void OnTouch() {
        //구매했다면
        if (gameMgr.playerMgr.isSkinBuy(skinNo)) {
            //이미 선택
            if (gameMgr.playerMgr.GetSkinChoice() == skinNo)                
                return;
            
            //선택
            ChoiceSkin(skinNo);
        }
        else
            OnOpenBuy();
    }

    private void OnOpenBuy() {
        gameMgr.uiMgr.layerSkin.GetComponent<CS_Skin>().OpenBuySkin(this);
    }

    /// <summary>
    /// Called by the purchase dialog only after the player manager accepts the purchase, and it
    /// unlocks and then selects this skin.
    /// </summary>
    public void Buy() {
        imgNotBuy.SetActive(false);
        layerPrice.SetActive(false);
        ChoiceSkin(skinNo);
    }

    private void ChoiceSkin(int skinNo) {
        //다른 아이콘 Free
        foreach (GameObject t in GameObject.FindGameObjectsWithTag("SkinIcon")) {
            t.GetComponent<CS_SkinBtn>().imgChoice.SetActive(false);
        }
        //선택
        gameMgr.playerMgr.SetSkinChoice(skinNo);
        gameMgr.ChangeBall();
        imgChoice.SetActive(true);
    }
}
