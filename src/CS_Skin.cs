/*
 * Builds the skin shop. Nine skin entries with names and prices are loaded once, and one button
 * prefab per skin is placed in a three-by-three grid under layerSkinIcons and given its number,
 * name and price. Buttons call back through OpenBuySkin to open the shared purchase dialog, which
 * starts hidden. ResetSkinIcons rebuilds the grid so the buttons show the player's current
 * purchases and choice.
 */
using System.Collections.Generic;
using UnityEngine;

public class CS_Skin : MonoBehaviour {

    public GameObject layerSkinIcons;
    public CS_SkinBuy buySkin;

    private List<GameObject> icons = new List<GameObject>();

    private CS_GameMgr gameMgr;

    /// <summary>
    /// Keyed by skin numbers 1 to 9, which match the prefab names BtnSkin1 to BtnSkin9.
    /// </summary>
    private Dictionary<int, CS_SkinInfo> skinInfos = new Dictionary<int, CS_SkinInfo>();

    class CS_SkinInfo
    {
        public int skinNo;
        public string name;
        public int price;

        public CS_SkinInfo(int skinNo, string name, int price)
        {
            this.skinNo = skinNo;
            this.name = name;
            this.price = price;
        }
    }

    void Start () {
        buySkin.gameObject.SetActive(false);
        gameMgr = GameObject.FindGameObjectWithTag("GameMgr").GetComponent<CS_GameMgr>();
        CreateSkinIcons();
    }
	
	void Update () {
	}

    public void onClose() {
        gameObject.SetActive(false);
    }

    private void LoadSkinInfo()
    {
        skinInfos.Add(1, new CS_SkinInfo(1, "red", 0));
        skinInfos.Add(2, new CS_SkinInfo(2, "blue", 10));
        skinInfos.Add(3, new CS_SkinInfo(3, "green", 20));
        skinInfos.Add(4, new CS_SkinInfo(4, "cube", 30));
        skinInfos.Add(5, new CS_SkinInfo(5, "rocket", 40));
        skinInfos.Add(6, new CS_SkinInfo(6, "flower", 50));
        skinInfos.Add(7, new CS_SkinInfo(7, "jewel", 60));
        skinInfos.Add(8, new CS_SkinInfo(8, "smile", 80));
        skinInfos.Add(9, new CS_SkinInfo(9, "star", 100));
    }

    private void CreateSkinIcons() {
        // This guard prevents a second load, since adding an existing key to a Dictionary throws.
        if (skinInfos.Count == 0)
            LoadSkinInfo();

        icons.Clear();

        for (int i = 1; i < 10; i++) {
            GameObject icon = Instantiate(Resources.Load("UI/Skin/BtnSkin" + i, typeof(GameObject))) as GameObject;
            float x = 0f;
            // The column comes from i mod 3 (1 left, 2 center, 0 right) and the row from (i - 1) /
            // 3 (0 top, 1 middle at y 0, 2 bottom), so skin 5 lands at (0, 0) and skin 9 at (235,
            // -335).
            if (i % 3 == 1) //L
                x = -235f;
            else if (i % 3 == 0) { //R
                x = 235f;
            } else {
                x = 0;
            }
            float y = 0f;
            if ((i - 1) / 3 == 0) //top
                y = 335f;
            else if ((i - 1) / 3 > 1) {
                y = -335f;
            }
            icon.transform.SetParent(layerSkinIcons.transform);
            icon.transform.localPosition = new Vector3(x, y, 0);
            icon.transform.localScale = Vector3.one;

            // This lookup throws if any number from 1 to 9 is missing from the table.
            CS_SkinInfo info = skinInfos[i];
            icon.GetComponent<CS_SkinBtn>().SetSkinInfo(info.skinNo, info.name, info.price);
            icons.Add(icon);
        }
    }

    public void ResetSkinIcons()
    {
        foreach (GameObject t in icons)
            Destroy(t, 0);
        CreateSkinIcons();
    }

    public void OpenBuySkin(CS_SkinBtn skinBtn) {
        buySkin.Open(skinBtn);
    }
}
