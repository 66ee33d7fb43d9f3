// In-game HUD (scene GameHUD): skills, pause, item shortage, revive, lose, the lottery after a won stage, win, boss hp and the sliding bars.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// Each open or close method both shows the panel and tells TVButtonSprite which screen the remote
/// now drives.
/// </summary>
public class GameHUD : MonoBehaviour {
	public static GameHUD Instance;
	public GameObject[] game_shou;
	public GameObject pausePanel,daojubuzuPanel,fuhuoPanel,losePanel,winPanel,choujiangPanel,bossHp;
	public GameObject quanbugoumai;//全部购买
	public UIXipai xipai;//洗牌动画
	public Text[] kapai;//6张牌，翻开显示奖励
	public RectTransform topBar,bottomBar;
	public bool actionEnd;//洗牌结束
	/// <summary>
	/// All three prices are in diamonds.
	/// </summary>
	public int itemPrice=10,fuhuoPrice=20,kapaiPrice=10;
	/// <summary>
	/// fan records which of the 6 cards are turned up, and fanNum counts them. Both are reset by
	/// openChoujiang.
	/// </summary>
	bool[] fan=new bool[6];
	int fanNum;

	void Awake(){
		Instance=this;
	}

	void Start(){
		TVButtonSprite.Instance.setUiID(TVButtonSprite.GAME,0);
	}

	void pause(bool b){
		// Bullet.Update checks this flag and freezes shots while paused.
		LevelControl._Instance.isPause=b;
	}

	public void openPause(){
		pause(true);
		pausePanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.PAUSE,0);
	}

	public void closePause(){
		pause(false);
		pausePanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.GAME,0);
	}

	//护盾：道具2
	public void fanghu(){
		useItem(2,SkillManage._Instance.hudun);
	}

	//变身：道具1
	public void bianshen(){
		useItem(1,SkillManage._Instance.bianshen);
	}

	//有道具就用，没有就打开道具不足
	void useItem(int n,System.Action skill){
		// The count is decremented and saved before the skill runs.
		if(GameData.itemNum[n]>0){
			GameData.itemNum[n]--;
			GameBean.save();
			skill();
		}else{
			openDaojubuzu();
		}
	}

	void openDaojubuzu(){
		daojubuzuPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.DAOJUBUZU,0);
	}

	public void closeDaojubuzu(){
		daojubuzuPanel.SetActive(false);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.GAME,0);
	}

	public void buyItem(int n){
		// Too few diamonds leaves both counts unchanged. addDiamond's save also stores the new
		// item count.
		if(GameData.diamond>=itemPrice){
			GameData.itemNum[n]++;
			GameBean.addDiamond(-itemPrice);
		}
	}

	public void openFuhuo(){
		pause(true);
		fuhuoPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.YUANDIFUHUO,0);
	}

	//原地复活
	public void FuHuo(){
		// With too few diamonds nothing changes, and the revive panel stays open.
		if(GameData.diamond>=fuhuoPrice){
			GameBean.addDiamond(-fuhuoPrice);
			PresentPlayer._Instance.FuHuo();
			pause(false);
			fuhuoPanel.SetActive(false);
			TVButtonSprite.Instance.setUiID(TVButtonSprite.GAME,0);
		}
	}

	public void closeFuhuo(){
		fuhuoPanel.SetActive(false);
		losePanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.LOSE,0);
	}

	//再次挑战
	public void chonglai(){
		// This reloads through the Loading scene.
		LoadLevel.loadLevel(LoadLevel.SceneName.Game);
	}

	public void backLobbyUp(){
		// The flag makes Lobby.Start open the hero details once.
		Lobby.up=true;
		SceneManager.LoadScene(LoadLevel.SceneName.Lobby.ToString());
	}

	public void backMap(){
		SceneManager.LoadScene(LoadLevel.SceneName.Map.ToString());
	}

	//抽奖：先洗牌，洗牌动画结束时UIXipai设actionEnd
	public void openChoujiang(){
		pause(true);
		actionEnd=false;
		fanNum=0;
		for(int i=0;i<6;i++){
			fan[i]=false;
			kapai[i].text="";
		}
		quanbugoumai.SetActive(false);
		choujiangPanel.SetActive(true);
		xipai.gameObject.SetActive(true);
		// The shuffle slides to y 0 over 1 second, then xipai.OnComplete runs.
		xipai.GetComponent<RectTransform>().DOAnchorPosY(0,1f).OnComplete(xipai.OnComplete);
	}

	//第一张免费，之后花钻石
	public void chouqu(int i){
		// The first card costs 0, later ones cost kapaiPrice. For example, with 5 diamonds and one
		// card turned, 5 < 10 and the pick is refused.
		if(!actionEnd||fan[i]||GameData.diamond<(fanNum==0?0:kapaiPrice)){
			return;
		}
		if(fanNum>0){
			GameBean.addDiamond(-kapaiPrice);
		}
		fanpai(i);
		if(fanNum==1){
			//焦点回到关闭，再显示全部购买
			TVButtonSprite.Instance.setUiID(TVButtonSprite.CHOUJIANG,0);
			TVButtonSprite.Instance.up();
			quanbugoumai.SetActive(true);
		}
	}

	void fanpai(int i){
		fan[i]=true;
		fanNum++;
		// The three outcomes are equally likely. The integer Range(1,3) yields item 1 or 2.
		switch(Random.Range(0,3)){
		case 0:
			GameBean.addGold(200);
			kapai[i].text="gold 200";
			break;
		case 1:
			GameBean.addDiamond(5);
			kapai[i].text="diamond 5";
			break;
		default:
			int n=Random.Range(1,3);
			GameData.itemNum[n]++;
			GameBean.save();
			kapai[i].text="item "+n;
			break;
		}
	}

	public void buyAll(){
		// This pays only for the unturned cards. For example, after the free card, 5*10 = 50
		// diamonds.
		int cost=(6-fanNum)*kapaiPrice;
		if(GameData.diamond<cost){
			return;
		}
		GameBean.addDiamond(-cost);
		for(int i=0;i<6;i++){
			if(!fan[i]){
				fanpai(i);
			}
		}
	}

	public void closeChoujiang(){
		choujiangPanel.SetActive(false);
		// Closing the lottery opens the win panel.
		winPanel.SetActive(true);
		TVButtonSprite.Instance.setUiID(TVButtonSprite.WIN,0);
	}

	public void openBossHp(){
		bossHp.SetActive(true);
	}

	public void closeBossHp(){
		bossHp.SetActive(false);
	}

	public void uiMoveOut(){
		// Both bars slide 200 units off-screen in half a second; uiMoveCome brings them back to 0.
		topBar.DOAnchorPosY(200,0.5f);
		bottomBar.DOAnchorPosY(-200,0.5f);
	}

	public void uiMoveCome(){
		topBar.DOAnchorPosY(0,0.5f);
		bottomBar.DOAnchorPosY(0,0.5f);
	}

	public void setYinyue(){
		Music.Instance().yinyue=!Music.Instance().yinyue;
	}

	public void setYinxiao(){
		Music.Instance().yinxiao=!Music.Instance().yinxiao;
	}
}
