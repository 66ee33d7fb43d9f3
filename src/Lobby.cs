// Lobby screen (scene Lobby): hero, fuwuqi and liaoji lists with their models; buy, equip and upgrade; to the map or the endless level.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Lobby : MonoBehaviour {
	public static Lobby Instance;
	/// <summary>
	/// The flag is static so it survives the scene load from GameHUD.backLobbyUp.
	/// </summary>
	public static bool up;//从关卡回来升级

	public int heroID,fuwuqiID,liaojiID;
	public int heroType;//0普通 1武灵形态
	public int xiangqingID;//0英雄 1副武器 2僚机
	/// <summary>
	/// While this is 2, back closes the details instead of leaving the lobby.
	/// </summary>
	public int xiangqingCommand;//详情打开时为2

	public Scrollbar[] listScrollbar;
	public GameObject[] lobby_shou;
	public GameObject xiangqingPanel;
	public GameObject[] listPanel;

	public GameObject moxingCamera;
	public GameObject[] moxingHero=new GameObject[5];
	public GameObject[] moxingHeroBaozou=new GameObject[5];
	public GameObject[] moxingFuwuqi=new GameObject[5];
	public GameObject[] moxingLiaoji=new GameObject[5];
	/// <summary>
	/// showModel does nothing until this is true.
	/// </summary>
	public bool moxingOK;

	void Awake(){
		Instance=this;
	}

	void Start(){
		TVButtonSprite.Instance.setUiID(TVButtonSprite.LOBBY,0);
		LoadModelUI.Instance.LoadModelIE();
		if(up){
			// The flag is cleared first so later visits do not reopen the details.
			up=false;
			openXiangqing(0);
		}
	}

	public void openXiangqing(int type){
		xiangqingID=type;
		xiangqingCommand=2;
		xiangqingPanel.SetActive(true);
		for(int i=0;i<listPanel.Length;i++){
			// Only the list matching type stays active.
			listPanel[i].SetActive(i==type);
		}
		showModel();
	}

	void showModel(){
		if(!moxingOK){
			return;
		}
		moxingCamera.SetActive(true);
		for(int i=0;i<5;i++){
			// At most one model is shown, from the open category. For heroes, heroType picks the
			// normal or baozou model.
			moxingHero[i].SetActive(xiangqingID==0&&heroType==0&&i==heroID);
			moxingHeroBaozou[i].SetActive(xiangqingID==0&&heroType==1&&i==heroID);
			moxingFuwuqi[i].SetActive(xiangqingID==1&&i==fuwuqiID);
			moxingLiaoji[i].SetActive(xiangqingID==2&&i==liaojiID);
		}
	}

	public void tabHero(int id){
		heroID=id;
		showModel();
	}

	public void tabFuwuqi(int id){
		fuwuqiID=id;
		showModel();
	}

	public void tabLiaoji(int id){
		liaojiID=id;
		showModel();
	}

	public void tabHeroType(){
		heroType=1-heroType;
		showModel();
	}

	//当前详情选中的存档和数据表行
	dynamic bean(){
		// dynamic lets hero and gear beans share the same buy, equip and upgrade code through
		// yongyou, zhuangbei and lv.
		switch(xiangqingID){
		case 0: return GameBean.heroBean[heroID];
		case 1: return GameBean.fuwuqiBean[fuwuqiID];
		default: return GameBean.liaojiBean[liaojiID];
		}
	}

	dynamic data(){
		switch(xiangqingID){
		case 0: return GameData.heroData[heroID];
		case 1: return GameData.fuwuqiData[fuwuqiID];
		default: return GameData.liaojiData[liaojiID];
		}
	}

	int maxLv(){
		// The top level is the last index of the per-level list. For example, 10 entries give max
		// level 9.
		return (xiangqingID==0?GameData.heroData[heroID].att.Length:data().tishengAtt.Length)-1;
	}

	public void buyAll(){
		dynamic b=bean();
		int price=data().price;
		// Buying only happens when the item is unowned and gold covers the price; addGold also
		// saves.
		if(b.yongyou==0&&GameData.gold>=price){
			b.yongyou=1;
			GameBean.addGold(-price);
		}
	}

	public void zhuangbeiAll(){
		dynamic b=bean();
		if(b.yongyou==0){
			return;
		}
		// Equipping clears zhuangbei on every bean of the open category, so exactly one stays
		// equipped.
		System.Array all=xiangqingID==0?(System.Array)GameBean.heroBean:xiangqingID==1?GameBean.fuwuqiBean:GameBean.liaojiBean;
		foreach(dynamic o in all){
			o.zhuangbei=0;
		}
		b.zhuangbei=1;
		GameBean.save();
	}

	public void upAll(){
		dynamic b=bean();
		int price=data().upPrice;
		// Each call raises one level for upPrice gold, never past maxLv.
		if(b.yongyou==1&&b.lv<maxLv()&&GameData.gold>=price){
			b.lv++;
			GameBean.addGold(-price);
		}
	}

	public void yijianmanjiAll(){
		dynamic b=bean();
		int price=data().manjiPrice;
		if(b.yongyou==1&&b.lv<maxLv()&&GameData.diamond>=price){
			// Each call jumps straight to maxLv for manjiPrice diamonds.
			b.lv=maxLv();
			GameBean.addDiamond(-price);
		}
	}

	public void wujin(){
		// 36 is the last of the 37 stage beans.
		GameData.guanID=36;
		LoadLevel.loadLevel(LoadLevel.SceneName.Game);
	}

	public void startGame(){
		SceneManager.LoadScene(LoadLevel.SceneName.Map.ToString());
	}

	public void back(){
		if(xiangqingCommand==2){
			xiangqingCommand=0;
			xiangqingPanel.SetActive(false);
			TVButtonSprite.Instance.setUiID(TVButtonSprite.LOBBY,0);
		}else{
			// With no details open, back returns to the Start scene.
			SceneManager.LoadScene(LoadLevel.SceneName.Start.ToString());
		}
	}

	public void openShop(int type){
		Shop.Instance.openShop(type);
	}
}
