/*
 * Purchase dialog for one skin. Open remembers the button and shows its price and sprite. Buy asks
 * the player manager to buy the skin and, only if that succeeds, unlocks the button and closes,
 * while Cancel just closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CS_SkinBuy : MonoBehaviour {

    public Text textPrice;
    public Image imgSkin;

    private int skinNo;
    private int price;
    private CS_SkinBtn skinBtn;

    CS_GameMgr gameMgr;

    // Use this for initialization
    void Start () {
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
    }

    void Update () {
    }

    public void Open(CS_SkinBtn skinBtn) {
        this.skinBtn = skinBtn;
        gameObject.SetActive(true);
        textPrice.text = skinBtn.GetPrice().ToString();
        imgSkin.sprite = skinBtn.GetImage();
    }

    public void Buy() {
        // If the purchase fails, the dialog stays open.
        if (gameMgr.playerMgr.BuySkin(skinBtn.GetSkinNo(), skinBtn.GetPrice())) {
            skinBtn.Buy();
            gameObject.SetActive(false);
        }
    }

    public void Cancel() {
        gameObject.SetActive(false);
    }
}
