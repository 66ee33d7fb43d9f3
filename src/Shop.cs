// The gold and diamond shop (scenes Lobby and Map): gold packs for diamonds, diamond packs through billing.
using UnityEngine;

public class Shop : MonoBehaviour {
	public static Shop Instance;

	public GameObject[] gold_shou;
	public GameObject[] diamond_shou;
	//0金币商店 1钻石商店
	public GameObject[] panel;

	/// <summary>
	/// Parallel arrays by pack index: gold pack 1 gives 5500 gold for 50 diamonds.
	/// </summary>
	public static readonly int[] goldNum = { 1000, 5500, 12000, 30000 };
	public static readonly int[] goldPrice = { 10, 50, 100, 200 };
	public static readonly int[] diamondNum = { 60, 300, 680, 1280 };

	void Awake() {
		Instance = this;
	}

	public void openShop(int type) {
		panel[type].SetActive(true);
		// Type 0 puts the remote on the gold shop, and any other value on the diamond shop.
		TVButtonSprite.Instance.setUiID(type == 0 ? TVButtonSprite.SHOP_GOLD : TVButtonSprite.SHOP_DIAMOND, 0);
	}

	//回到打开商店的大厅或地图
	public void closeShop(int type) {
		panel[type].SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.LOBBY, 1);
	}

	public void buyGold(int i) {
		// With too few diamonds nothing happens.
		if (GameData.diamond >= goldPrice[i]) {
			GameBean.addDiamond(-goldPrice[i]);
			GameBean.addGold(goldNum[i]);
		}
	}

	public void buyDiamond(int i) {
		// Passes the pack index and this object's name. billingSuccess takes the index as text and
		// adds that pack, so "2" gives 680 diamonds.
		PublicSDKAndroid.Instance.doBilling(i, gameObject.name);
	}

	public void billingSuccess(string index) {
		GameBean.addDiamond(diamondNum[int.Parse(index)]);
	}

	public void billingFail(string index) {
		Debug.Log("billingFail " + index);
	}
}
