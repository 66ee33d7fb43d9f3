/*
 * Moves one focus marker across the game's menu and in-game screens in response to directional,
 * confirm and back calls, and passes confirms on to the screen objects. uiID selects the active
 * screen and buttonID the focused entry; each focus change writes buttonID and then turns on only
 * the element at that index in the screen's highlight array on StartHUD, Lobby, Map, GameHUD or
 * Shop, turning the rest off. uiID starts at 0, which no case matches, so setUiID(id, 0) must run
 * on entering a screen before any input has an effect. setUiID(_, 1) returns to the saved screen
 * and button. ok and back dispatch on uiID to that screen's actions, while on GAME_NULL the
 * directional calls only record a direction in fangxiang, which tanqi clears.
 */
using UnityEngine;

public class TVButtonSprite : MonoBehaviour {

	/// <summary>
	/// Screen identifiers held in uiID. up, down, left, right, ok, back and setUiID all switch on
	/// these values, so each must stay distinct and must match the case labels in those switches.
	/// </summary>
	public const int FENGMIAN=1;
	public const int QIANDAO=2;
	public const int SHEZHI=3;
	public const int DUIHUAN=4;
	public const int TUICHUYOUXI=5;
	public const int LOBBY=6;
	public const int MAP=7;
	public const int XIANGQING=8;
	public const int YINGCHUANG=9;
	public const int GAME=10;
	public const int PAUSE=11;
	public const int DAOJUBUZU=12;
	public const int WIN=13;
	public const int LOSE=14;
	public const int YUANDIFUHUO=15;
	public const int CHOUJIANG=16;
	public const int GAME_NULL=17;
	public const int SHOP_GOLD=18;
	public const int SHOP_DIAMOND=19;



	//封面界面
	public const int jiaodian_fengmian_kaishiyouxi=2;
	/// <summary>
	/// Each jiaodian_ value is an index into a highlight GameObject array, so it must equal the
	/// position of that button's marker in the array. The selection loops activate element i only
	/// when i equals buttonID. These StartHUD groups restart at 0 because each screen has its own
	/// array.
	/// </summary>
	public const int jiaodian_fengmian_shezhi=1;
	public const int jiaodian_fengmian_qiandao=0;
	//签到界面
	public const int jiaodian_qiandao_qiandao=2;
	public const int jiaodian_qiandao_buqian=1;
	public const int jiaodian_qiandao_close=0;
	//设置界面
	public const int jiaodian_shezhi_yinxiao=6;
	public const int jiaodian_shezhi_yinyue=5;
	public const int jiaodian_shezhi_youjian=4;
	public const int jiaodian_shezhi_guanyu=3;
	public const int jiaodian_shezhi_bangzhu=2;
	public const int jiaodian_shezhi_shezhi=1;
	public const int jiaodian_shezhi_close=0;
	//推出游戏界面
	public const int jiaodian_tuichu_queding=0;
	public const int jiaodian_tuichu_fanhui=1;
	//大厅界面
	public const int jiaodian_lobby_fanhui=0;
	public const int jiaodian_lobby_jinbi=1;
	public const int jiaodian_lobby_zuanshi=2;
	public const int jiaodian_lobby_hero1=3;
	public const int jiaodian_lobby_hero2=4;
	public const int jiaodian_lobby_hero3=5;
	public const int jiaodian_lobby_hero4=6;
	public const int jiaodian_lobby_hero5=7;
	public const int jiaodian_lobby_fuwuqi1=8;
	public const int jiaodian_lobby_fuwuqi2=9;
	public const int jiaodian_lobby_fuwuqi3=10;
	public const int jiaodian_lobby_fuwuqi4=11;
	public const int jiaodian_lobby_fuwuqi5=12;
	public const int jiaodian_lobby_liaoji1=13;
	public const int jiaodian_lobby_liaoji2=14;
	public const int jiaodian_lobby_liaoji3=15;
	public const int jiaodian_lobby_liaoji4=16;
	public const int jiaodian_lobby_liaoji5=17;
	public const int jiaodian_lobby_wulingxingtai=18;
	public const int jiaodian_lobby_putongxingtai=19;
	public const int jiaodian_lobby_buy=20;
	public const int jiaodian_lobby_zhuangbei=21;
	public const int jiaodian_lobby_up=22;
	public const int jiaodian_lobby_yijianmanji=23;
	public const int jiaodian_lobby_wujinmoshi=24;
	public const int jiaodian_lobby_type1=25;
	public const int jiaodian_lobby_type2=26;
	public const int jiaodian_lobby_type3=27;
	public const int jiaodian_lobby_chuangguan=28;
	//选关界面
	public const int jiaodian_map_fanhui=0;
	public const int jiaodian_map_jinbi=1;
	public const int jiaodian_map_zuanshi=2;
	public const int jiaodian_map_level1=3;
	public const int jiaodian_map_level2=4;
	public const int jiaodian_map_level3=5;
	public const int jiaodian_map_level4=6;
	public const int jiaodian_map_level5=7;
	public const int jiaodian_map_level6=8;
	public const int jiaodian_map_level7=9;
	public const int jiaodian_map_level8=10;
	public const int jiaodian_map_level9=11;
	public const int jiaodian_map_level10=12;
	public const int jiaodian_map_level11=13;
	public const int jiaodian_map_level12=14;
	public const int jiaodian_map_level13=15;
	public const int jiaodian_map_level14=16;
	public const int jiaodian_map_level15=17;
	public const int jiaodian_map_level16=18;
	public const int jiaodian_map_level17=19;
	public const int jiaodian_map_level18=20;
	public const int jiaodian_map_level19=21;
	public const int jiaodian_map_level20=22;
	public const int jiaodian_map_level21=23;
	public const int jiaodian_map_level22=24;
	public const int jiaodian_map_level23=25;
	public const int jiaodian_map_level24=26;
	public const int jiaodian_map_level25=27;
	public const int jiaodian_map_level26=28;
	public const int jiaodian_map_level27=29;
	public const int jiaodian_map_level28=30;
	public const int jiaodian_map_level29=31;
	public const int jiaodian_map_level30=32;
	public const int jiaodian_map_level31=33;
	public const int jiaodian_map_level32=34;
	public const int jiaodian_map_level33=35;
	public const int jiaodian_map_level34=36;
	public const int jiaodian_map_level35=37;
	public const int jiaodian_map_level36=38;
	public const int jiaodian_map_putong=39;
	public const int jiaodian_map_yingxiong=40;

	/// <summary>
	/// XIANGQING indices sit right after the map entries in the same array. left, right and
	/// xiangqingOK step between buyItem1–buyItem4 with buttonID++ and buttonID--, so these four
	/// must stay consecutive.
	/// </summary>
	public const int jiaodian_map_xiangqing_close=41;
	public const int jiaodian_map_xiangqing_buyItem1=42;
	public const int jiaodian_map_xiangqing_buyItem2=43;
	public const int jiaodian_map_xiangqing_buyItem3=44;
	public const int jiaodian_map_xiangqing_buyItem4=45;
	public const int jiaodian_map_xiangqing_kaishizhandou=46;

	public const int jiaodian_map_yingchuang_yingchuang=47;
	public const int jiaodian_map_yingchuang_qushengji=48;
	//游戏中界面
	public const int jiaodian_game_pause_jixuyouxi=0;
	public const int jiaodian_game_pause_fanhui=1;
	public const int jiaodian_game_pause_yinyue=2;
	public const int jiaodian_game_pause_yinxiao=3;

	public const int jiaodian_game_daojubuzu_close=4;
	public const int jiaodian_game_daojubuzu_bianshen=5;
	public const int jiaodian_game_daojubuzu_hudun=6;

	public const int jiaodian_game_win_jixu=7;

	public const int jiaodian_game_lose_zaicitiaozhan=8;
	public const int jiaodian_game_lose_qushengji=9;
	public const int jiaodian_game_lose_bianshen=10;
	public const int jiaodian_game_lose_hudun=11;

	public const int jiaodian_game_yuandifuhuo_close=12;
	public const int jiaodian_game_yuandifuhuo_ok=13;

	public const int jiaodian_game_choujiang_close=14;
	/// <summary>
	/// choujiang item1–item6 must stay consecutive: up, down, left and right step through 14–20 by
	/// ±1, and choujiangOK derives the item index as buttonID - item1.
	/// </summary>
	public const int jiaodian_game_choujiang_item1=15;
	public const int jiaodian_game_choujiang_item2=16;
	public const int jiaodian_game_choujiang_item3=17;
	public const int jiaodian_game_choujiang_item4=18;
	public const int jiaodian_game_choujiang_item5=19;
	public const int jiaodian_game_choujiang_item6=20;
	public const int jiaodian_game_choujiang_goumai=21;

	public const int jiaodian_game_hudun=22;
	public const int jiaodian_game_bianshen=23;
	public const int jiaodian_game_null=24;

	/// <summary>
	/// Values for fangxiang; only the GAME_NULL branches of up, down, left and right write them.
	/// </summary>
	public const int FANGXIANG_UP=0;
	public const int FANGXIANG_DOWN=1;
	public const int FANGXIANG_LEFT=2;
	public const int FANGXIANG_RIGHT=3;

	/// <summary>
	/// -1 means no direction is recorded. It changes only while uiID is GAME_NULL and is set back
	/// to -1 by tanqi.
	/// </summary>
	public int fangxiang=-1;

	//商店
	public const int jiaodian_shop_gold_close=0;
	public const int jiaodian_shop_gold_item1=1;
	public const int jiaodian_shop_gold_item2=2;
	public const int jiaodian_shop_gold_item3=3;
	public const int jiaodian_shop_gold_item4=4;

	public const int jiaodian_shop_diamond_close=0;
	public const int jiaodian_shop_diamond_item1=1;
	public const int jiaodian_shop_diamond_item2=2;
	public const int jiaodian_shop_diamond_item3=3;
	public const int jiaodian_shop_diamond_item4=4;

	/// <summary>
	/// Awake stores the scene instance here; read before that, Instance finds it in the scene.
	/// </summary>
	private static TVButtonSprite _instance;
	public static TVButtonSprite Instance {
		get{
			if(_instance==null){
				_instance= FindObjectOfType<TVButtonSprite>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Assigns without checking, so if several instances wake, the last one to run Awake is what
	/// Instance returns.
	/// </summary>
	public void Awake() {
		_instance = this;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// uiID is the screen that input currently acts on. uiTempID is the screen that setUiID(_, 1)
	/// returns to, and only the FENGMIAN, LOBBY, MAP and GAME cases update it.
	/// </summary>
	private int uiID,uiTempID;
	/// <summary>
	/// buttonID is the focused index within the current screen's highlight array. buttonTempID is
	/// the single saved focus that setUiID(_, 1) restores; each type-0 call except FENGMIAN and
	/// DUIHUAN overwrites it, so opening one overlay over another keeps only the latest value.
	/// </summary>
	private int buttonID,buttonTempID;
	/// <summary>
	/// type 0 enters screen id: it stores the current button in buttonTempID, sets the screen's
	/// default focus and redraws that screen's highlights. type 1 ignores id and restores uiID and
	/// buttonID from the saved pair. Any other type just sets uiID.
	/// </summary>
	public void setUiID(int id,int type){
		uiID=id;
		if(type==0){
			switch(uiID){
			// Unlike the other cases, the saved button is set to the default kaishiyouxi instead
			// of the previous focus, so a later restore lands on kaishiyouxi.
			case FENGMIAN:
				uiTempID=uiID;
				buttonTempID=jiaodian_fengmian_kaishiyouxi;
				buttonID=jiaodian_fengmian_kaishiyouxi;
				for(int i=0;i<StartHUD.Instance.fengmian_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shou[i].SetActive(true);
					}
				}
				break;
			// Overlay screens such as this one save the button but leave uiTempID alone, so
			// setUiID(_, 1) returns to the last FENGMIAN, LOBBY, MAP or GAME screen with the
			// button that had focus there.
			case QIANDAO:
				buttonTempID=buttonID;
				buttonID=jiaodian_qiandao_qiandao;
				for(int i=0;i<StartHUD.Instance.fengmian_qiandao_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(true);
					}
				}
				break;
			case SHEZHI:
				buttonTempID=buttonID;
				buttonID=jiaodian_shezhi_shezhi;
				for(int i=0;i<StartHUD.Instance.fengmian_shezhi_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(true);
					}
				}
				break;
			// DUIHUAN only changes uiID; buttonID and the saved values keep whatever they held.
			case DUIHUAN:
				break;
			case TUICHUYOUXI:
				buttonTempID=buttonID;
				buttonID=jiaodian_tuichu_queding;
				for(int i=0;i<StartHUD.Instance.fengmian_tuichu_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(true);
					}
				}
				break;
			case LOBBY:
				uiTempID=uiID;
				buttonTempID=buttonID;
				buttonID=jiaodian_lobby_chuangguan;
				for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
					if(i!=buttonID){
						Lobby.Instance.lobby_shou[i].SetActive(false);
					}else{
						Lobby.Instance.lobby_shou[i].SetActive(true);
					}
				}
				break;
			case MAP:
				uiTempID=uiID;
				buttonTempID=buttonID;
				// Focus starts on the level button for Map.guanNum, offset by level1. For example,
				// guanNum 4 gives 4 + 3 = 7, which is level5.
				buttonID=Map.Instance.guanNum+jiaodian_map_level1;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
				break;
			// This writes into the same map_shou array as MAP, so turning on index 46 also turns
			// off the level markers behind the panel.
			case XIANGQING:
				buttonTempID=buttonID;
				buttonID=jiaodian_map_xiangqing_kaishizhandou;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
				break;
			case YINGCHUANG:
				buttonTempID=buttonID;
				buttonID=jiaodian_map_yingchuang_yingchuang;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
				break;
			// GAME is a base screen, so uiTempID becomes GAME. This matters because gameNullOK
			// calls setUiID(GAME, 0) to leave GAME_NULL.
			case GAME:
				uiTempID=uiID;
				buttonTempID=buttonID;
				buttonID=jiaodian_game_hudun;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case PAUSE:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_pause_jixuyouxi;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case DAOJUBUZU:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_daojubuzu_bianshen;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case WIN:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_win_jixu;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case LOSE:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_lose_qushengji;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case YUANDIFUHUO:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_yuandifuhuo_ok;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			case CHOUJIANG:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_choujiang_item1;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			// Index 24 is the last game_shou slot. Directional input on this screen never moves
			// it, so this highlight stays fixed while GAME_NULL is active.
			case GAME_NULL:
				buttonTempID=buttonID;
				buttonID=jiaodian_game_null;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
				break;
			// Default focus is the first item, not close (0).
			case SHOP_GOLD:
				buttonTempID=buttonID;
				buttonID=jiaodian_shop_gold_item1;
				for(int i=0;i<Shop.Instance.gold_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.gold_shou[i].SetActive(false);
					}else{
						Shop.Instance.gold_shou[i].SetActive(true);
					}
				}
				break;
			case SHOP_DIAMOND:
				buttonTempID=buttonID;
				buttonID=jiaodian_shop_diamond_item1;
				for(int i=0;i<Shop.Instance.diamond_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.diamond_shou[i].SetActive(false);
					}else{
						Shop.Instance.diamond_shou[i].SetActive(true);
					}
				}
				break;
			case 20:
				break;
			case 21:
				break;
			}
		}else if(type==1){

			uiID=uiTempID;
			buttonID=buttonTempID;

		}
	}


	/// <summary>
	/// Moves focus up on the current screen. Each case maps the current buttonID to its upward
	/// neighbour, and most then redraw that screen's highlights. Screens whose case is empty ignore
	/// up, and GAME_NULL only records the direction.
	/// </summary>
	public void up(){
		switch(uiID){
		case FENGMIAN:
			break;
		case QIANDAO:
			// The entries run 2 → 1 → 0 upward, and nothing happens at close (0); the highlight is
			// redrawn only when focus moves.
			if(buttonID>jiaodian_qiandao_close){
				buttonID--;
				for(int i=0;i<StartHUD.Instance.fengmian_qiandao_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHEZHI:
			// yinxiao (6) sits below yinyue (5), and yinyue leads straight to close (0). The
			// remaining entries step down one at a time, e.g. 4 → 3 → 2 → 1 → 0. The redraw below
			// runs even when nothing changed.
			if(buttonID==jiaodian_shezhi_yinxiao){
				buttonID=jiaodian_shezhi_yinyue;
			}else if(buttonID==jiaodian_shezhi_yinyue){
				buttonID=jiaodian_shezhi_close;
			}else if(buttonID>jiaodian_shezhi_close){
				buttonID--;
			}
			for(int i=0;i<StartHUD.Instance.fengmian_shezhi_shou.Length;i++){
				if(i!=buttonID){
					StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(false);
				}else{
					StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(true);
				}
			}
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			break;
		case LOBBY:
			// From chuangguan, when xiangqingCommand is 2 the target is the first action that
			// still applies to the selected item: buy when it isn't owned (yongyou 0), zhuangbei
			// when it isn't equipped, up while its level is below the last index, and zuanshi
			// otherwise.
			if(buttonID==jiaodian_lobby_chuangguan){
				if(Lobby.Instance.xiangqingCommand==2){
					switch (Lobby.Instance.xiangqingID) {
					case 0:
						if(GameBean.heroBean[Lobby.Instance.heroID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.heroBean[Lobby.Instance.heroID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.heroBean[Lobby.Instance.heroID].lv<GameData.heroData[Lobby.Instance.heroID].att.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_zuanshi;
						}
						break;
					case 1:
						if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].lv<GameData.fuwuqiData[Lobby.Instance.fuwuqiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_zuanshi;
						}
						break;
					case 2:
						if(GameBean.liaojiBean[Lobby.Instance.liaojiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].lv<GameData.liaojiData[Lobby.Instance.liaojiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_zuanshi;
						}
						break;
					}
				}else{
					buttonID=jiaodian_lobby_zuanshi;
				}
			}else if(buttonID>jiaodian_lobby_putongxingtai&&buttonID<jiaodian_lobby_wujinmoshi){
				buttonID=jiaodian_lobby_zuanshi;
			}else if(buttonID>jiaodian_lobby_wujinmoshi&&buttonID<jiaodian_lobby_chuangguan){
				// From type1–type3 (25–27), hero details (xiangqingCommand 2, xiangqingID 0) go to
				// whichever xingtai button matches heroType; every other state goes to jinbi.
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						if(Lobby.Instance.heroType==0){
							buttonID=jiaodian_lobby_wulingxingtai;
						}else{
							buttonID=jiaodian_lobby_putongxingtai;
						}
					}else{
						buttonID=jiaodian_lobby_jinbi;
					}
				}else{
					buttonID=jiaodian_lobby_jinbi;
				}
			}else if(buttonID>jiaodian_lobby_liaoji5&&buttonID<jiaodian_lobby_buy){
				buttonID=jiaodian_lobby_jinbi;
			}else if(buttonID==jiaodian_lobby_wujinmoshi){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						buttonID=jiaodian_lobby_hero5;
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_fuwuqi5;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_liaoji5;
					}

					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					buttonID=jiaodian_lobby_fanhui;
				}
			}else if(buttonID>jiaodian_lobby_hero1&&buttonID<jiaodian_lobby_fuwuqi1){
				buttonID--;
				if(buttonID>jiaodian_lobby_hero3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID>jiaodian_lobby_fuwuqi1&&buttonID<jiaodian_lobby_liaoji1){
				buttonID--;
				if(buttonID>jiaodian_lobby_fuwuqi3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID>jiaodian_lobby_liaoji1&&buttonID<jiaodian_lobby_wulingxingtai){
				buttonID--;
				if(buttonID>jiaodian_lobby_liaoji3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID==jiaodian_lobby_hero1||buttonID==jiaodian_lobby_fuwuqi1||buttonID==jiaodian_lobby_liaoji1){
				buttonID=jiaodian_lobby_fanhui;
			}
			for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
				if(i!=buttonID){
					Lobby.Instance.lobby_shou[i].SetActive(false);
				}else{
					Lobby.Instance.lobby_shou[i].SetActive(true);
				}
			}
			break;
		case MAP:
			// From the putong/yingxiong pair (39–40), focus returns to the level button for the
			// current guanNum. From any level button it goes to fanhui, and the XIANGQING range
			// (41+) is left unchanged.
			if(buttonID>jiaodian_map_level36&&buttonID<jiaodian_map_xiangqing_close){
				buttonID=Map.Instance.guanNum+jiaodian_map_level1;
			}else if(buttonID>jiaodian_map_zuanshi&&buttonID<jiaodian_map_putong){
				buttonID=jiaodian_map_fanhui;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case XIANGQING:
			// buyItem1 is skipped when itemNum[0] > 0, matching left and xiangqingOK. From any buy
			// slot, up goes to close.
			if(buttonID==jiaodian_map_xiangqing_kaishizhandou){
				if(GameData.itemNum[0]>0){
					buttonID=jiaodian_map_xiangqing_buyItem2;
				}else{
					buttonID=jiaodian_map_xiangqing_buyItem1;
				}
			}else if(buttonID>jiaodian_map_xiangqing_close&&buttonID<jiaodian_map_xiangqing_kaishizhandou){
				buttonID=jiaodian_map_xiangqing_close;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}

			break;
		case YINGCHUANG:
			break;
		case GAME:
			break;
		case PAUSE:
			// The PAUSE layout, as these moves imply, is a column yinyue (2) / yinxiao (3) above
			// the fanhui–jixuyouxi row; up from either button in that row reaches yinxiao.
			if(buttonID==jiaodian_game_pause_jixuyouxi||buttonID==jiaodian_game_pause_fanhui){
				buttonID=jiaodian_game_pause_yinxiao;
			}else if(buttonID==jiaodian_game_pause_yinxiao){
				buttonID=jiaodian_game_pause_yinyue;
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case DAOJUBUZU:
			if(buttonID==jiaodian_game_daojubuzu_bianshen||buttonID==jiaodian_game_daojubuzu_hudun){
				buttonID=jiaodian_game_daojubuzu_close;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case WIN:
			break;
		case LOSE:
			if(buttonID==jiaodian_game_lose_zaicitiaozhan||buttonID==jiaodian_game_lose_qushengji){
				buttonID=jiaodian_game_lose_bianshen;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case YUANDIFUHUO:
			if(buttonID==jiaodian_game_yuandifuhuo_ok){
				buttonID=jiaodian_game_yuandifuhuo_close;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case CHOUJIANG:
			// While quanbugoumai is hidden, up walks one step back through close and item1–item6
			// (14–20), so goumai (21) is unreachable. While it is shown, focus only toggles
			// between goumai and close.
			if(!GameHUD.Instance.quanbugoumai.activeSelf){
				if(buttonID>jiaodian_game_choujiang_close){
					buttonID--;
				}
			}else{
				if(buttonID==jiaodian_game_choujiang_goumai){
					buttonID=jiaodian_game_choujiang_close;
				}
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case GAME_NULL:
			// No focus moves on this screen; the direction is recorded and stays set until tanqi.
			fangxiang=FANGXIANG_UP;
			break;
		case SHOP_GOLD:
			// Any item leads up to close (0); when focus is already on close, nothing happens and
			// nothing is redrawn.
			if(buttonID>jiaodian_shop_gold_close&&buttonID<=jiaodian_shop_gold_item4){
				buttonID=jiaodian_shop_gold_close;
				for(int i=0;i<Shop.Instance.gold_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.gold_shou[i].SetActive(false);
					}else{
						Shop.Instance.gold_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHOP_DIAMOND:
			if(buttonID>jiaodian_shop_diamond_close&&buttonID<=jiaodian_shop_diamond_item4){
				buttonID=jiaodian_shop_diamond_close;
				for(int i=0;i<Shop.Instance.diamond_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.diamond_shou[i].SetActive(false);
					}else{
						Shop.Instance.diamond_shou[i].SetActive(true);
					}
				}
			}
			break;
		case 20:
			break;
		case 21:
			break;
		}
	}


	/// <summary>
	/// Moves focus down; it mirrors up for each screen, and a maintainer changing a neighbour in
	/// one method usually has to change the matching case in the other.
	/// </summary>
	public void down(){
		switch(uiID){
		case FENGMIAN:
			break;
		case QIANDAO:
			// Steps 0 → 1 → 2 and stops at qiandao (2).
			if(buttonID<jiaodian_qiandao_qiandao){
				buttonID++;
				for(int i=0;i<StartHUD.Instance.fengmian_qiandao_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHEZHI:
			// yinyue (5) goes to yinxiao (6). Otherwise focus climbs by one only below youjian
			// (4), so youjian is the bottom of the 0–4 column, and yinxiao stays where it is.
			if(buttonID==jiaodian_shezhi_yinyue){
				buttonID=jiaodian_shezhi_yinxiao;
			}else if(buttonID<jiaodian_shezhi_youjian){
				buttonID++;
			}
			for(int i=0;i<StartHUD.Instance.fengmian_shezhi_shou.Length;i++){
				if(i!=buttonID){
					StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(false);
				}else{
					StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(true);
				}
			}
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			break;
		case LOBBY:
			// From zuanshi the target is the same first-applicable action as in up (buy, then
			// zhuangbei, then up), but the fallback here is chuangguan instead of zuanshi.
			if(buttonID==jiaodian_lobby_zuanshi){
				if(Lobby.Instance.xiangqingCommand==2){
					switch (Lobby.Instance.xiangqingID) {
					case 0:
						if(GameBean.heroBean[Lobby.Instance.heroID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.heroBean[Lobby.Instance.heroID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.heroBean[Lobby.Instance.heroID].lv<GameData.heroData[Lobby.Instance.heroID].att.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_chuangguan;
						}
						break;
					case 1:
						if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].lv<GameData.fuwuqiData[Lobby.Instance.fuwuqiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_chuangguan;
						}
						break;
					case 2:
						if(GameBean.liaojiBean[Lobby.Instance.liaojiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].lv<GameData.liaojiData[Lobby.Instance.liaojiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}else{
							buttonID=jiaodian_lobby_chuangguan;
						}
						break;
					}
				}else{
					buttonID=jiaodian_lobby_chuangguan;
				}
			}else if(buttonID>jiaodian_lobby_putongxingtai&&buttonID<jiaodian_lobby_wujinmoshi){
				buttonID=jiaodian_lobby_chuangguan;
			}else if(buttonID==jiaodian_lobby_jinbi){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						if(Lobby.Instance.heroType==0){
							buttonID=jiaodian_lobby_wulingxingtai;
						}else{
							buttonID=jiaodian_lobby_putongxingtai;
						}
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_type2;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_type3;
					}
				}else{
					if(Lobby.Instance.xiangqingID==0){
						buttonID=jiaodian_lobby_type1;
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_type2;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_type3;
					}
				}
			}else if(buttonID>jiaodian_lobby_liaoji5&&buttonID<jiaodian_lobby_buy){
				if(Lobby.Instance.xiangqingID==0){
					buttonID=jiaodian_lobby_type1;
				}else if(Lobby.Instance.xiangqingID==1){
					buttonID=jiaodian_lobby_type2;
				}else if(Lobby.Instance.xiangqingID==2){
					buttonID=jiaodian_lobby_type3;
				}
			}else if(buttonID==jiaodian_lobby_fanhui){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						buttonID=jiaodian_lobby_hero1;
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_fuwuqi1;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_liaoji1;
					}
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}else{
					buttonID=jiaodian_lobby_wujinmoshi;
				}
			}else if(buttonID>jiaodian_lobby_fanhui&&buttonID<jiaodian_lobby_hero5){
				buttonID++;
				if(buttonID>jiaodian_lobby_hero3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID>jiaodian_lobby_hero5&&buttonID<jiaodian_lobby_fuwuqi5){
				buttonID++;
				if(buttonID>jiaodian_lobby_fuwuqi3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID>jiaodian_lobby_fuwuqi5&&buttonID<jiaodian_lobby_liaoji5){
				buttonID++;
				if(buttonID>jiaodian_lobby_liaoji3){
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=0;
				}else{
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID==jiaodian_lobby_hero5||buttonID==jiaodian_lobby_fuwuqi5||buttonID==jiaodian_lobby_liaoji5){
				buttonID=jiaodian_lobby_wujinmoshi;
			}

			for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
				if(i!=buttonID){
					Lobby.Instance.lobby_shou[i].SetActive(false);
				}else{
					Lobby.Instance.lobby_shou[i].SetActive(true);
				}
			}

			break;
		case MAP:
			// From the top row (0–2), focus goes to the current guanNum level. From any level it
			// goes to putong (39), and the difficulty pair and XIANGQING range stay put.
			if(buttonID>=jiaodian_map_fanhui&&buttonID<jiaodian_map_level1){
				buttonID=Map.Instance.guanNum+jiaodian_map_level1;
			}else if(buttonID>jiaodian_map_zuanshi&&buttonID<jiaodian_map_putong){
				buttonID=jiaodian_map_putong;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case XIANGQING:
			// From close, focus goes to the first buy slot that is shown as reachable (buyItem2
			// when itemNum[0] > 0). From any buy slot it goes to kaishizhandou.
			if(buttonID==jiaodian_map_xiangqing_close){
				if(GameData.itemNum[0]>0){
					buttonID=jiaodian_map_xiangqing_buyItem2;
				}else{
					buttonID=jiaodian_map_xiangqing_buyItem1;
				}
			}else if(buttonID>jiaodian_map_xiangqing_close&&buttonID<jiaodian_map_xiangqing_kaishizhandou){
				buttonID=jiaodian_map_xiangqing_kaishizhandou;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}

			break;
		case YINGCHUANG:
			break;
		case GAME:
			break;
		case PAUSE:
			// yinxiao always leads to jixuyouxi, never fanhui, whichever row button was focused
			// before.
			if(buttonID==jiaodian_game_pause_yinxiao){
				buttonID=jiaodian_game_pause_jixuyouxi;
			}else if(buttonID==jiaodian_game_pause_yinyue){
				buttonID=jiaodian_game_pause_yinxiao;
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case DAOJUBUZU:
			if(buttonID==jiaodian_game_daojubuzu_close){
				buttonID=jiaodian_game_daojubuzu_bianshen;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}	
			break;
		case WIN:
			break;
		case LOSE:
			if(buttonID==jiaodian_game_lose_hudun||buttonID==jiaodian_game_lose_bianshen){
				buttonID=jiaodian_game_lose_zaicitiaozhan;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case YUANDIFUHUO:
			if(buttonID==jiaodian_game_yuandifuhuo_close){
				buttonID=jiaodian_game_yuandifuhuo_ok;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case CHOUJIANG:
			// While quanbugoumai is hidden, focus climbs by one up to item6 (20). While it is
			// shown, close goes to goumai and every other value is left alone.
			if(!GameHUD.Instance.quanbugoumai.activeSelf){
				if(buttonID<jiaodian_game_choujiang_item6){
					buttonID++;
				}
			}else{
				if(buttonID==jiaodian_game_choujiang_close){
					buttonID=jiaodian_game_choujiang_goumai;
				}
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case GAME_NULL:
			fangxiang=FANGXIANG_DOWN;
			break;
		case SHOP_GOLD:
			// Only close moves, to item1; down on any item does nothing.
			if(buttonID==jiaodian_shop_gold_close){
				buttonID=jiaodian_shop_gold_item1;
				for(int i=0;i<Shop.Instance.gold_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.gold_shou[i].SetActive(false);
					}else{
						Shop.Instance.gold_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHOP_DIAMOND:
			if(buttonID==jiaodian_shop_diamond_close){
				buttonID=jiaodian_shop_diamond_item1;
				for(int i=0;i<Shop.Instance.diamond_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.diamond_shou[i].SetActive(false);
					}else{
						Shop.Instance.diamond_shou[i].SetActive(true);
					}
				}
			}
			break;
		case 20:
			break;
		case 21:
			break;
		}

	}

	/// <summary>
	/// Moves focus left. As in up and down, each case picks a neighbour and redraws the screen's
	/// highlights. In LOBBY and MAP the redraw runs even when focus did not move.
	/// </summary>
	public void left(){
		switch(uiID){
		case FENGMIAN:
			// The row runs qiandao (0), shezhi (1), kaishiyouxi (2); left steps toward 0, and
			// right in the other direction.
			if(buttonID>jiaodian_fengmian_qiandao){
				buttonID--;
				for(int i=0;i<StartHUD.Instance.fengmian_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shou[i].SetActive(true);
					}
				}
			}
			break;
		case QIANDAO:
			if(buttonID>jiaodian_qiandao_close){
				buttonID--;
				for(int i=0;i<StartHUD.Instance.fengmian_qiandao_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHEZHI:
			// Both yinyue and yinxiao sit to the right of shezhi (1) and lead back to it.
			if(buttonID==jiaodian_shezhi_yinyue||buttonID==jiaodian_shezhi_yinxiao){
				buttonID=jiaodian_shezhi_shezhi;
				for(int i=0;i<StartHUD.Instance.fengmian_shezhi_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(true);
					}
				}
			}
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			if(buttonID>jiaodian_tuichu_queding){
				buttonID--;
				for(int i=0;i<StartHUD.Instance.fengmian_tuichu_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(true);
					}
				}
			}
			break;
		case LOBBY:
			// In the top row this covers jinbi → fanhui and zuanshi → jinbi. fanhui itself and the
			// list entries (3–17) fall through every branch and keep focus.
			if(buttonID>jiaodian_lobby_fanhui&&buttonID<jiaodian_lobby_hero1){
				buttonID--;
			}else if(buttonID==jiaodian_lobby_yijianmanji){
				buttonID=jiaodian_lobby_up;
			}else if(buttonID>jiaodian_lobby_putongxingtai&&buttonID<jiaodian_lobby_wujinmoshi){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						if(Lobby.Instance.heroType==0){
							buttonID=jiaodian_lobby_wulingxingtai;
						}else{
							buttonID=jiaodian_lobby_putongxingtai;
						}
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_fuwuqi1;
						Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_liaoji1;
						Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
					}
				}
			}else if(buttonID>jiaodian_lobby_liaoji5&&buttonID<jiaodian_lobby_buy){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						buttonID=jiaodian_lobby_hero1;
					}else if(Lobby.Instance.xiangqingID==1){
						buttonID=jiaodian_lobby_fuwuqi1;
					}else if(Lobby.Instance.xiangqingID==2){
						buttonID=jiaodian_lobby_liaoji1;
					}
					Lobby.Instance.listScrollbar[Lobby.Instance.xiangqingID].value=1;
				}
			}else if(buttonID>jiaodian_lobby_wujinmoshi){
				buttonID--;
			}

			for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
				if(i!=buttonID){
					Lobby.Instance.lobby_shou[i].SetActive(false);
				}else{
					Lobby.Instance.lobby_shou[i].SetActive(true);
				}
			}

			break;
		case MAP:
			// yingxiong (40) goes to putong (39); putong has no left neighbour.
			if(buttonID>jiaodian_map_putong&&buttonID<jiaodian_map_xiangqing_close){
				buttonID--;
			}else if(buttonID>jiaodian_map_level1&&buttonID<jiaodian_map_putong){
				buttonID--;
				Map.Instance.dingwei(buttonID-jiaodian_map_level1);
			}else if(buttonID>jiaodian_map_fanhui&&buttonID<jiaodian_map_level1){
				buttonID--;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case XIANGQING:
			// As for up and down, the first buy slot is skipped when itemNum[0] > 0.
			if(GameData.itemNum[0]>0){
				if(buttonID>jiaodian_map_xiangqing_buyItem2&&buttonID<jiaodian_map_xiangqing_kaishizhandou){
					buttonID--;
				}
			}else{
				if(buttonID>jiaodian_map_xiangqing_buyItem1&&buttonID<jiaodian_map_xiangqing_kaishizhandou){
					buttonID--;
				}
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case YINGCHUANG:
			// The YINGCHUANG panel has two buttons side by side; left and right only swap between
			// them.
			if(buttonID==jiaodian_map_yingchuang_qushengji){
				buttonID=jiaodian_map_yingchuang_yingchuang;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
			}
			break;
		case GAME:
			// GAME has two focusable buttons, hudun (22) on the left and bianshen (23) on the
			// right.
			if(buttonID==jiaodian_game_bianshen){
				buttonID=jiaodian_game_hudun;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case PAUSE:
			if(buttonID==jiaodian_game_pause_jixuyouxi){
				buttonID=jiaodian_game_pause_fanhui;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}	
			break;
		case DAOJUBUZU:
			if(buttonID==jiaodian_game_daojubuzu_hudun){
				buttonID=jiaodian_game_daojubuzu_bianshen;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}	
			break;
		case WIN:
			break;
		case LOSE:
			// LOSE is a 2×2 grid: bianshen–hudun above zaicitiaozhan–qushengji. left and right
			// swap within a row, and up and down cross between rows.
			if(buttonID==jiaodian_game_lose_hudun){
				buttonID=jiaodian_game_lose_bianshen;
			}else if(buttonID==jiaodian_game_lose_qushengji){
				buttonID=jiaodian_game_lose_zaicitiaozhan;
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case YUANDIFUHUO:
			break;
		case CHOUJIANG:
			// Same stepping as up, since the choujiang entries form one line.
			if(!GameHUD.Instance.quanbugoumai.activeSelf){
				if(buttonID>jiaodian_game_choujiang_close){
					buttonID--;
				}
			}else{
				if(buttonID==jiaodian_game_choujiang_goumai){
					buttonID=jiaodian_game_choujiang_close;
				}
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case GAME_NULL:
			fangxiang=FANGXIANG_LEFT;
			break;
		case SHOP_GOLD:
			// Left stops at item1, so close (0) is reached only with up.
			if(buttonID>jiaodian_shop_gold_item1){
				buttonID--;
				for(int i=0;i<Shop.Instance.gold_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.gold_shou[i].SetActive(false);
					}else{
						Shop.Instance.gold_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHOP_DIAMOND:
			if(buttonID>jiaodian_shop_diamond_item1){
				buttonID--;
				for(int i=0;i<Shop.Instance.diamond_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.diamond_shou[i].SetActive(false);
					}else{
						Shop.Instance.diamond_shou[i].SetActive(true);
					}
				}
			}
			break;
		case 20:
			break;
		case 21:
			break;
		}
	}

	/// <summary>
	/// Moves focus right, mirroring left for each screen. The LOBBY action choosers here have no
	/// fallback target, so focus stays when no action applies.
	/// </summary>
	public void right(){
		switch(uiID){
		case FENGMIAN:
			if(buttonID<jiaodian_fengmian_kaishiyouxi){
				buttonID++;
				for(int i=0;i<StartHUD.Instance.fengmian_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shou[i].SetActive(true);
					}
				}
			}
			break;
		case QIANDAO:
			if(buttonID<jiaodian_qiandao_qiandao){
				buttonID++;
				for(int i=0;i<StartHUD.Instance.fengmian_qiandao_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_qiandao_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHEZHI:
			if(buttonID==jiaodian_shezhi_shezhi){
				buttonID=jiaodian_shezhi_yinyue;
				for(int i=0;i<StartHUD.Instance.fengmian_shezhi_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_shezhi_shou[i].SetActive(true);
					}
				}
			}
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			if(buttonID<jiaodian_tuichu_fanhui){
				buttonID++;
				for(int i=0;i<StartHUD.Instance.fengmian_tuichu_shou.Length;i++){
					if(i!=buttonID){
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(false);
					}else{
						StartHUD.Instance.fengmian_tuichu_shou[i].SetActive(true);
					}
				}
			}
			break;
		case LOBBY:
			// fanhui → jinbi → zuanshi along the top row.
			if(buttonID<jiaodian_lobby_zuanshi){
				buttonID++;
			}else if(buttonID>jiaodian_lobby_zuanshi&&buttonID<jiaodian_lobby_wulingxingtai){
				if(Lobby.Instance.xiangqingCommand==2){
					if(Lobby.Instance.xiangqingID==0){
						if(Lobby.Instance.heroType==0){
							buttonID=jiaodian_lobby_wulingxingtai;
						}else{
							buttonID=jiaodian_lobby_putongxingtai;
						}
					}else if(Lobby.Instance.xiangqingID==1){
						// There is no final else here, so a fuwuqi that is owned, equipped and at
						// its last level leaves focus on the list entry. The liaoji branch below
						// does the same.
						if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].lv<GameData.fuwuqiData[Lobby.Instance.fuwuqiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}
					}else if(Lobby.Instance.xiangqingID==2){
						if(GameBean.liaojiBean[Lobby.Instance.liaojiID].yongyou==0){
							buttonID=jiaodian_lobby_buy;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].zhuangbei==0){
							buttonID=jiaodian_lobby_zhuangbei;
						}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].lv<GameData.liaojiData[Lobby.Instance.liaojiID].tishengAtt.Length-1){
							buttonID=jiaodian_lobby_up;
						}
					}
				}
			}else if(buttonID>jiaodian_lobby_liaoji5&&buttonID<jiaodian_lobby_buy){
				switch (Lobby.Instance.xiangqingID) {
				case 0:
					if(GameBean.heroBean[Lobby.Instance.heroID].yongyou==0){
						buttonID=jiaodian_lobby_buy;
					}else if(GameBean.heroBean[Lobby.Instance.heroID].zhuangbei==0){
						buttonID=jiaodian_lobby_zhuangbei;
					}else if(GameBean.heroBean[Lobby.Instance.heroID].lv<GameData.heroData[Lobby.Instance.heroID].att.Length-1){
						buttonID=jiaodian_lobby_up;
					}
					break;
				case 1:
					if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].yongyou==0){
						buttonID=jiaodian_lobby_buy;
					}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].zhuangbei==0){
						buttonID=jiaodian_lobby_zhuangbei;
					}else if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].lv<GameData.fuwuqiData[Lobby.Instance.fuwuqiID].tishengAtt.Length-1){
						buttonID=jiaodian_lobby_up;
					}
					break;
				case 2:
					if(GameBean.liaojiBean[Lobby.Instance.liaojiID].yongyou==0){
						buttonID=jiaodian_lobby_buy;
					}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].zhuangbei==0){
						buttonID=jiaodian_lobby_zhuangbei;
					}else if(GameBean.liaojiBean[Lobby.Instance.liaojiID].lv<GameData.liaojiData[Lobby.Instance.liaojiID].tishengAtt.Length-1){
						buttonID=jiaodian_lobby_up;
					}
					break;
				}

			}else if(buttonID==jiaodian_lobby_up){
				buttonID=jiaodian_lobby_yijianmanji;
			}else if(buttonID>jiaodian_lobby_yijianmanji&&buttonID<jiaodian_lobby_chuangguan){
				buttonID++;
			}

			for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
				if(i!=buttonID){
					Lobby.Instance.lobby_shou[i].SetActive(false);
				}else{
					Lobby.Instance.lobby_shou[i].SetActive(true);
				}
			}
			break;
		case MAP:
			// Only putong (39) matches, moving to yingxiong (40).
			if(buttonID>jiaodian_map_level36&&buttonID<jiaodian_map_yingxiong){
				buttonID++;
			}else if(buttonID>jiaodian_map_zuanshi&&buttonID<jiaodian_map_level36){
				buttonID++;
				Map.Instance.dingwei(buttonID-jiaodian_map_level1);
			}else if(buttonID>=jiaodian_map_fanhui&&buttonID<jiaodian_map_zuanshi){
				buttonID++;
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case XIANGQING:
			// When Map.item[3] is active, buyItem4 (45) becomes the rightmost stop; otherwise
			// right stops at buyItem3 (44). close and kaishizhandou are outside the stepped range.
			if(Map.Instance.item[3].activeSelf){
				if(buttonID>jiaodian_map_xiangqing_close&&buttonID<jiaodian_map_xiangqing_buyItem4){
					buttonID++;
				}
			}else{
				if(buttonID>jiaodian_map_xiangqing_close&&buttonID<jiaodian_map_xiangqing_buyItem3){
					buttonID++;
				}
			}
			for(int i=0;i<Map.Instance.map_shou.Length;i++){
				if(i!=buttonID){
					Map.Instance.map_shou[i].SetActive(false);
				}else{
					Map.Instance.map_shou[i].SetActive(true);
				}
			}
			break;
		case YINGCHUANG:
			if(buttonID==jiaodian_map_yingchuang_yingchuang){
				buttonID=jiaodian_map_yingchuang_qushengji;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
			}
			break;
		case GAME:
			if(buttonID==jiaodian_game_hudun){
				buttonID=jiaodian_game_bianshen;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}
			break;
		case PAUSE:
			if(buttonID==jiaodian_game_pause_fanhui){
				buttonID=jiaodian_game_pause_jixuyouxi;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}	
			break;
		case DAOJUBUZU:
			if(buttonID==jiaodian_game_daojubuzu_bianshen){
				buttonID=jiaodian_game_daojubuzu_hudun;
				for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
					if(i!=buttonID){
						GameHUD.Instance.game_shou[i].SetActive(false);
					}else{
						GameHUD.Instance.game_shou[i].SetActive(true);
					}
				}
			}	
			break;
		case WIN:
			break;
		case LOSE:
			if(buttonID==jiaodian_game_lose_bianshen){
				buttonID=jiaodian_game_lose_hudun;
			}else if(buttonID==jiaodian_game_lose_zaicitiaozhan){
				buttonID=jiaodian_game_lose_qushengji;
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case YUANDIFUHUO:
			break;
		case CHOUJIANG:
			if(!GameHUD.Instance.quanbugoumai.activeSelf){
				if(buttonID<jiaodian_game_choujiang_item6){
					buttonID++;
				}
			}else{
				if(buttonID==jiaodian_game_choujiang_close){
					buttonID=jiaodian_game_choujiang_goumai;
				}
			}
			for(int i=0;i<GameHUD.Instance.game_shou.Length;i++){
				if(i!=buttonID){
					GameHUD.Instance.game_shou[i].SetActive(false);
				}else{
					GameHUD.Instance.game_shou[i].SetActive(true);
				}
			}
			break;
		case GAME_NULL:
			fangxiang=FANGXIANG_RIGHT;
			break;
		case SHOP_GOLD:
			// From close (0) this also moves to item1, because 0 < item4.
			if(buttonID<jiaodian_shop_gold_item4){
				buttonID++;
				for(int i=0;i<Shop.Instance.gold_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.gold_shou[i].SetActive(false);
					}else{
						Shop.Instance.gold_shou[i].SetActive(true);
					}
				}
			}
			break;
		case SHOP_DIAMOND:
			if(buttonID<jiaodian_shop_diamond_item4){
				buttonID++;
				for(int i=0;i<Shop.Instance.diamond_shou.Length;i++){
					if(i!=buttonID){
						Shop.Instance.diamond_shou[i].SetActive(false);
					}else{
						Shop.Instance.diamond_shou[i].SetActive(true);
					}
				}
				// Logging runs after each move in the diamond shop.
				Debug.Log("buttonID========"+buttonID);
			}
			break;
		case 20:
			break;
		case 21:
			break;
		}
	}

	/// <summary>
	/// Sets fangxiang back to -1 so that no direction stays recorded on GAME_NULL.
	/// </summary>
	public void tanqi(){
		fangxiang=-1;
	}

	/// <summary>
	/// Confirm handlers: each maps the focused buttonID of one screen to an action on that screen's
	/// object, and ok selects the handler by uiID. A buttonID that matches no case does nothing.
	/// </summary>
	private void fengmianOK(){
		switch(buttonID){
		case jiaodian_fengmian_qiandao:
			StartHUD.Instance.openQiandao();
			break;
		case jiaodian_fengmian_shezhi:
			StartHUD.Instance.openShezhi();
			break;
		case jiaodian_fengmian_kaishiyouxi:
			StartHUD.Instance.enter();
			break;
		}
	}

	private void qiandaoOK(){
		switch(buttonID){
		case jiaodian_qiandao_close:
			StartHUD.Instance.closeQiandao();
			break;
		case jiaodian_qiandao_buqian:
			StartHUD.Instance.buqian();
			break;
		case jiaodian_qiandao_qiandao:
			StartHUD.Instance.qiandao();
			break;
		}
	}

	/// <summary>
	/// The four info tabs map to panel indices 0–3 in the order shezhi, bangzhu, guanyu, youjian.
	/// yinyue and yinxiao call toggles instead.
	/// </summary>
	private void shezhiOK(){
		switch(buttonID){
		case jiaodian_shezhi_close:
			StartHUD.Instance.closeShezhi();
			break;
		case jiaodian_shezhi_shezhi:
			StartHUD.Instance.tabShezhiInfoPanel(0);
			break;
		case jiaodian_shezhi_bangzhu:
			StartHUD.Instance.tabShezhiInfoPanel(1);
			break;
		case jiaodian_shezhi_guanyu:
			StartHUD.Instance.tabShezhiInfoPanel(2);
			break;
		case jiaodian_shezhi_youjian:
			StartHUD.Instance.tabShezhiInfoPanel(3);
			break;
		case jiaodian_shezhi_yinyue:
			StartHUD.Instance.setYinyue();
			break;
		case jiaodian_shezhi_yinxiao:
			StartHUD.Instance.setYinxiao();
			break;
		}
	}

	private void tuichuOK(){
		switch(buttonID){
		case jiaodian_tuichu_queding:
			StartHUD.Instance.exit();
			break;
		case jiaodian_tuichu_fanhui:
			StartHUD.Instance.closeTuichu();
			break;
		}
	}


	/// <summary>
	/// Runs the lobby action for the focused button. Some actions then move focus to the next
	/// sensible button: xingtai to its partner, buy to zhuangbei, zhuangbei to up, and up to
	/// chuangguan once the last level is reached.
	/// </summary>
	private void lobbyOK(){
		// -1 means focus stays. Any value above -1 becomes the new buttonID and triggers the
		// redraw at the end.
		int id=-1;
		switch(buttonID){
		case jiaodian_lobby_fanhui:
			Lobby.Instance.back();
			break;
		case jiaodian_lobby_jinbi:
			Lobby.Instance.openShop(0);
			break;
		case jiaodian_lobby_zuanshi:
			Lobby.Instance.openShop(1);
			break;
		case jiaodian_lobby_hero1:
			Lobby.Instance.tabHero(0);
			break;
		case jiaodian_lobby_hero2:
			Lobby.Instance.tabHero(1);
			break;
		case jiaodian_lobby_hero3:
			Lobby.Instance.tabHero(2);
			break;
		case jiaodian_lobby_hero4:
			Lobby.Instance.tabHero(3);
			break;
		case jiaodian_lobby_hero5:
			Lobby.Instance.tabHero(4);
			break;
		case jiaodian_lobby_fuwuqi1:
			Lobby.Instance.tabFuwuqi(0);
			break;
		case jiaodian_lobby_fuwuqi2:
			Lobby.Instance.tabFuwuqi(1);
			break;
		case jiaodian_lobby_fuwuqi3:
			Lobby.Instance.tabFuwuqi(2);
			break;
		case jiaodian_lobby_fuwuqi4:
			Lobby.Instance.tabFuwuqi(3);
			break;
		case jiaodian_lobby_fuwuqi5:
			Lobby.Instance.tabFuwuqi(4);
			break;
		case jiaodian_lobby_liaoji1:
			Lobby.Instance.tabLiaoji(0);
			break;
		case jiaodian_lobby_liaoji2:
			Lobby.Instance.tabLiaoji(1);
			break;
		case jiaodian_lobby_liaoji3:
			Lobby.Instance.tabLiaoji(2);
			break;
		case jiaodian_lobby_liaoji4:
			Lobby.Instance.tabLiaoji(3);
			break;
		case jiaodian_lobby_liaoji5:
			Lobby.Instance.tabLiaoji(4);
			break;
		// After tabHeroType, focus moves to the other xingtai button, so the two buttons trade
		// places under the cursor.
		case jiaodian_lobby_wulingxingtai:
			Lobby.Instance.tabHeroType();
			id=jiaodian_lobby_putongxingtai;
			break;
		case jiaodian_lobby_putongxingtai:
			Lobby.Instance.tabHeroType();
			id=jiaodian_lobby_wulingxingtai;
			break;
		// Focus moves on without checking whether buyAll succeeded.
		case jiaodian_lobby_buy:
			Lobby.Instance.buyAll();
			id=jiaodian_lobby_zhuangbei;
			break;
		case jiaodian_lobby_zhuangbei:
			Lobby.Instance.zhuangbeiAll();
			id=jiaodian_lobby_up;
			break;
		case jiaodian_lobby_up:
			// The level check runs after upAll, so it sees the level upAll left behind. Reaching
			// the last index (att.Length - 1 or tishengAtt.Length - 1) moves focus to chuangguan;
			// otherwise focus stays on up for another press.
			Lobby.Instance.upAll();
			switch (Lobby.Instance.xiangqingID) {
			case 0:
				if(GameBean.heroBean[Lobby.Instance.heroID].lv>=GameData.heroData[Lobby.Instance.heroID].att.Length-1){
					id=jiaodian_lobby_chuangguan;
				}
				break;
			case 1:
				if(GameBean.fuwuqiBean[Lobby.Instance.fuwuqiID].lv>=GameData.fuwuqiData[Lobby.Instance.fuwuqiID].tishengAtt.Length-1){
					id=jiaodian_lobby_chuangguan;
				}
				break;
			case 2:
				if(GameBean.liaojiBean[Lobby.Instance.liaojiID].lv>=GameData.liaojiData[Lobby.Instance.liaojiID].tishengAtt.Length-1){
					id=jiaodian_lobby_chuangguan;
				}
				break;
			}
			break;
		case jiaodian_lobby_yijianmanji:
			Lobby.Instance.yijianmanjiAll();
			break;
		case jiaodian_lobby_wujinmoshi:
			Lobby.Instance.wujin();
			break;
		case jiaodian_lobby_type1:
			Lobby.Instance.openXiangqing(0);
			break;
		case jiaodian_lobby_type2:
			Lobby.Instance.openXiangqing(1);
			break;
		case jiaodian_lobby_type3:
			Lobby.Instance.openXiangqing(2);
			break;
		case jiaodian_lobby_chuangguan:
			Lobby.Instance.startGame();
			break;
		}
		if(id>-1){
			buttonID=id;
			for(int i=0;i<Lobby.Instance.lobby_shou.Length;i++){
				if(i!=buttonID){
					Lobby.Instance.lobby_shou[i].SetActive(false);
				}else{
					Lobby.Instance.lobby_shou[i].SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// The levels turn into a zero-based index (buttonID - level1) for openLevelInfo. For example,
	/// level8 (10) opens level 7.
	/// </summary>
	private void mapOK(){
		switch(buttonID){
		case jiaodian_map_fanhui:
			Map.Instance.back();
			break;
		case jiaodian_map_jinbi:
			Map.Instance.openShop(0);
			break;
		case jiaodian_map_zuanshi:
			Map.Instance.openShop(1);
			break;
		case jiaodian_map_level1:
		case jiaodian_map_level2:
		case jiaodian_map_level3:
		case jiaodian_map_level4:
		case jiaodian_map_level5:
		case jiaodian_map_level6:
		case jiaodian_map_level7:
		case jiaodian_map_level8:
		case jiaodian_map_level9:
		case jiaodian_map_level10:
		case jiaodian_map_level11:
		case jiaodian_map_level12:
		case jiaodian_map_level13:
		case jiaodian_map_level14:
		case jiaodian_map_level15:
		case jiaodian_map_level16:
		case jiaodian_map_level17:
		case jiaodian_map_level18:
		case jiaodian_map_level19:
		case jiaodian_map_level20:
		case jiaodian_map_level21:
		case jiaodian_map_level22:
		case jiaodian_map_level23:
		case jiaodian_map_level24:
		case jiaodian_map_level25:
		case jiaodian_map_level26:
		case jiaodian_map_level27:
		case jiaodian_map_level28:
		case jiaodian_map_level29:
		case jiaodian_map_level30:
		case jiaodian_map_level31:
		case jiaodian_map_level32:
		case jiaodian_map_level33:
		case jiaodian_map_level34:
		case jiaodian_map_level35:
		case jiaodian_map_level36:
			Map.Instance.openLevelInfo(buttonID-jiaodian_map_level1);
			break;
		case jiaodian_map_putong:
			// tabNandu runs only when it would change GameData.levelType (putong while levelType
			// is 1, yingxiong while it is 0), so confirming the current difficulty does nothing.
			if(GameData.levelType==1){
				Map.Instance.tabNandu(0);
			}
			break;
		case jiaodian_map_yingxiong:
			if(GameData.levelType==0){
				Map.Instance.tabNandu(1);
			}
			break;
		}
	}

	/// <summary>
	/// Runs the XIANGQING action. The buy buttons are not offset: buyItem1–buyItem3 pass 1–3 to
	/// Map.buyItem, and buyItem4 passes 0.
	/// </summary>
	private void xiangqingOK(){
		switch(buttonID){
		case jiaodian_map_xiangqing_close:
			Map.Instance.closeLevelInfo();
			break;
		case jiaodian_map_xiangqing_buyItem1:
			Map.Instance.buyItem(1);
			// After the purchase, itemNum[0] is checked again. When it is positive, focus leaves
			// buyItem1 for buyItem2, keeping to the rule in up, down and left that buyItem1 is
			// skipped in that state.
			if(GameData.itemNum[0]>0){
				buttonID++;
				for(int i=0;i<Map.Instance.map_shou.Length;i++){
					if(i!=buttonID){
						Map.Instance.map_shou[i].SetActive(false);
					}else{
						Map.Instance.map_shou[i].SetActive(true);
					}
				}
			}
			break;
		case jiaodian_map_xiangqing_buyItem2:
			Map.Instance.buyItem(2);
			break;
		case jiaodian_map_xiangqing_buyItem3:
			Map.Instance.buyItem(3);
			break;
		case jiaodian_map_xiangqing_buyItem4:
			Map.Instance.buyItem(0);
			break;
		case jiaodian_map_xiangqing_kaishizhandou:
			Map.Instance.startGame();
			break;
		}
	}

	private void yingchuangOK(){
		switch(buttonID){
		case jiaodian_map_yingchuang_yingchuang:
			Map.Instance.startGame();
			break;
		case jiaodian_map_yingchuang_qushengji:
			Map.Instance.backUp();
			break;

		}
	}

	/// <summary>
	/// Leaving GAME_NULL by confirming goes through setUiID, so uiID returns to GAME with hudun
	/// focused. back on GAME does the reverse with setUiID(GAME_NULL, 0).
	/// </summary>
	private void gameNullOK(){
		setUiID(GAME,0);
	}

	/// <summary>
	/// Only hudun and bianshen have actions; focus on any other index does nothing.
	/// </summary>
	private void gameOK(){
		if(buttonID==jiaodian_game_hudun){
			GameHUD.Instance.fanghu();
		}else if(buttonID==jiaodian_game_bianshen){
			GameHUD.Instance.bianshen();
		}
	}

	private void pauseOK(){
		if(buttonID==jiaodian_game_pause_jixuyouxi){
			GameHUD.Instance.closePause();
		}else if(buttonID==jiaodian_game_pause_fanhui){
			GameHUD.Instance.backMap();
		}else if(buttonID==jiaodian_game_pause_yinyue){
			GameHUD.Instance.setYinyue();
		}else if(buttonID==jiaodian_game_pause_yinxiao){
			GameHUD.Instance.setYinxiao();
		}
	}

	private void daojubuzuOK(){
		if(buttonID==jiaodian_game_daojubuzu_close){
			GameHUD.Instance.closeDaojubuzu();
		}else if(buttonID==jiaodian_game_daojubuzu_bianshen){
			GameHUD.Instance.buyItem(1);
		}else if(buttonID==jiaodian_game_daojubuzu_hudun){
			GameHUD.Instance.buyItem(2);
		}
	}

	private void winOK(){
		if(buttonID==jiaodian_game_win_jixu){
			GameHUD.Instance.backMap();
		}
	}

	private void loseOK(){
		if(buttonID==jiaodian_game_lose_zaicitiaozhan){
			GameHUD.Instance.chonglai();
		}else if(buttonID==jiaodian_game_lose_qushengji){
			GameHUD.Instance.backLobbyUp();
		}else if(buttonID==jiaodian_game_lose_bianshen){
			GameHUD.Instance.buyItem(1);
		}else if(buttonID==jiaodian_game_lose_hudun){
			GameHUD.Instance.buyItem(2);
		}
	}

	private void yuandifuhuoOK(){
		if(buttonID==jiaodian_game_yuandifuhuo_close){
			GameHUD.Instance.closeFuhuo();
		}else if(buttonID==jiaodian_game_yuandifuhuo_ok){
			GameHUD.Instance.FuHuo();
		}
	}

	/// <summary>
	/// Items 1–6 (15–20) turn into draw indices 0–5 via buttonID - item1. For example, item4 (18)
	/// calls chouqu(3).
	/// </summary>
	private void choujiangOK(){
		if(buttonID==jiaodian_game_choujiang_close){
			GameHUD.Instance.closeChoujiang();
		}else if(buttonID>jiaodian_game_choujiang_close&&buttonID<jiaodian_game_choujiang_goumai){
			GameHUD.Instance.chouqu(buttonID-jiaodian_game_choujiang_item1);
		}else if(buttonID==jiaodian_game_choujiang_goumai){
			GameHUD.Instance.buyAll();
		}
	}

	/// <summary>
	/// Any focus other than close is treated as an item. For example, item3 (3) calls buyGold(2).
	/// </summary>
	private void goldOK(){
		if(buttonID==jiaodian_shop_gold_close){
			Shop.Instance.closeShop(0);
		}else{
			Shop.Instance.buyGold(buttonID-jiaodian_shop_gold_item1);
		}
	}

	private void diamondOK(){
		if(buttonID==jiaodian_shop_diamond_close){
			Shop.Instance.closeShop(1);
		}else{
			Shop.Instance.buyDiamond(buttonID-jiaodian_shop_diamond_item1);
		}
	}


	/// <summary>
	/// Confirm entry point: sends the call to the current screen's handler. Only lobbyOK and
	/// xiangqingOK redraw highlights themselves.
	/// </summary>
	public void ok(){
		switch(uiID){
		case FENGMIAN:
			fengmianOK();
			break;
		case QIANDAO:
			qiandaoOK();
			break;
		case SHEZHI:
			shezhiOK();
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			tuichuOK();
			break;
		case LOBBY:
			lobbyOK();
			break;
		case MAP:
			mapOK();
			break;
		case XIANGQING:
			xiangqingOK();
			break;
		case YINGCHUANG:
			yingchuangOK();
			break;
		case GAME:
			gameOK();
			break;
		case PAUSE:
			pauseOK();
			break;
		case DAOJUBUZU:
			daojubuzuOK();
			break;
		case WIN:
			winOK();
			break;
		case LOSE:
			loseOK();
			break;
		case YUANDIFUHUO:
			yuandifuhuoOK();
			break;
		case CHOUJIANG:
			choujiangOK();
			break;
		case GAME_NULL:
			gameNullOK();
			break;
		case SHOP_GOLD:
			goldOK();
			break;
		case SHOP_DIAMOND:
			diamondOK();
			break;
		case 20:
			break;
		case 21:
			break;
		}
	}

	/// <summary>
	/// Back entry point: runs each screen's close or return action directly, without going through
	/// buttonID. On FENGMIAN it opens TUICHUYOUXI, and on GAME_NULL it opens pause.
	/// </summary>
	public void back(){
		Debug.Log("uiID======================================"+uiID);
		switch(uiID){
		case FENGMIAN:
			StartHUD.Instance.openTuichu();
			break;
		case QIANDAO:
			StartHUD.Instance.closeQiandao();
			break;
		case SHEZHI:
			StartHUD.Instance.closeShezhi();
			break;
		case DUIHUAN:
			break;
		case TUICHUYOUXI:
			StartHUD.Instance.closeTuichu();
			break;
		case LOBBY:
			Lobby.Instance.back();
			break;
		case MAP:
			Map.Instance.back();
			break;
		case XIANGQING:
			Map.Instance.closeLevelInfo();
			break;
		case YINGCHUANG:
			Map.Instance.backUp();
			break;
		case GAME:
			// From GAME, back enters GAME_NULL. buttonTempID saves the GAME focus, and uiTempID
			// stays GAME because the GAME_NULL case leaves it.
			setUiID(GAME_NULL,0);
			break;
		case PAUSE:
			GameHUD.Instance.closePause();
			break;
		case DAOJUBUZU:
			GameHUD.Instance.closeDaojubuzu();
			break;
		case WIN:
			GameHUD.Instance.backMap();
			break;
		case LOSE:
			GameHUD.Instance.backLobbyUp();
			break;
		case YUANDIFUHUO:
			GameHUD.Instance.closeFuhuo();
			break;
		case CHOUJIANG:
			// While quanbugoumai is hidden, back on CHOUJIANG does nothing.
			if(GameHUD.Instance.quanbugoumai.activeSelf){
				GameHUD.Instance.closeChoujiang();
			}
			break;
		case GAME_NULL:
			GameHUD.Instance.openPause();
			break;
		case SHOP_GOLD:
			Shop.Instance.closeShop(0);
			break;
		case SHOP_DIAMOND:
			Shop.Instance.closeShop(1);
			break;
		case 20:
			break;
		case 21:
			break;
		}
	}
}
