// Map screen (scene Map): stage choice by difficulty, the stage detail dialog with item buying, and the yingchuang dialog when too weak.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Map : MonoBehaviour {
	public static Map Instance;
	public int guanNum;//当前难度第一个没有星的关卡
	public GameObject[] map_shou;
	public GameObject[] item;
	public Scrollbar scrollbar;
	public GameObject levelInfoPanel;
	public GameObject yingchuangPanel;
	static readonly int[] itemPrice={500,500,500,500};//道具金币价

	void Awake(){
		Instance=this;
		setGuanNum();
	}

	void Start(){
		TVButtonSprite.Instance.setUiID(TVButtonSprite.MAP,0);
		dingwei(guanNum);
	}

	void setGuanNum(){
		guanNum=0;
		// Counts stages from 0 while each has a star in the chosen difficulty (star for levelType
		// 0, starYX otherwise), stopping at 35. Stars on stages 0 to 4 only give 5, and all 35
		// starred give 35.
		while(guanNum<35&&(GameData.levelType==0?GameBean.levelBean[guanNum].star:GameBean.levelBean[guanNum].starYX)>0){
			guanNum++;
		}
	}

	public void dingwei(int i){
		scrollbar.value=i/35f;
	}

	public void openLevelInfo(int i){
		// Stages past guanNum stay locked. guanNum itself, the first stage without a star, can be
		// opened.
		if(i>guanNum){
			return;
		}
		GameData.guanID=i;
		levelInfoPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.XIANGQING,0);
	}

	public void closeLevelInfo(){
		levelInfoPanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.MAP,0);
	}

	public void buyItem(int n){
		if(GameData.gold>=itemPrice[n]){
			GameData.itemNum[n]++;
			GameBean.addGold(-itemPrice[n]);
		}
	}

	public void tabNandu(int t){
		GameData.levelType=t;
		setGuanNum();
	}

	public void startGame(){
		int h=0;
		// Finds the first hero whose zhuangbei is nonzero. The loop has no bound, so one hero must
		// be equipped.
		while(GameBean.heroBean[h].zhuangbei==0){
			h++;
		}
		// A hero weaker than the stage's zhanli gets the yingchuang dialog first. Pressing start
		// again while that dialog is open loads the game anyway.
		if(GameData.heroData[h].att[GameBean.heroBean[h].lv]<GameData.levelData[GameData.guanID].zhanli&&!yingchuangPanel.activeSelf){
			yingchuangPanel.SetActive(true);
			TVButtonSprite.Instance.setUiID(TVButtonSprite.YINGCHUANG,0);
		}else{
			LoadLevel.loadLevel(LoadLevel.SceneName.Game);
		}
	}

	public void backUp(){
		// Differs from back only in setting Lobby.up before the Lobby scene loads.
		Lobby.up=true;
		SceneManager.LoadScene(LoadLevel.SceneName.Lobby.ToString());
	}

	public void back(){
		SceneManager.LoadScene(LoadLevel.SceneName.Lobby.ToString());
	}

	public void openShop(int type){
		Shop.Instance.openShop(type);
	}
}
