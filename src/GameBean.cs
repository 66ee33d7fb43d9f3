// Saved progress: beans of heroes, gear and stages, kept with gold, diamonds and items in PlayerPrefs as JSON.
using LitJson;
using UnityEngine;

public static class GameBean {
	public class Save {
		public HeroBean[] heroBean;
		public ZhuangbeiBean[] fuwuqiBean;
		public ZhuangbeiBean[] liaojiBean;
		public LevelBean[] levelBean;
		public int gold;
		public int diamond;
		public int[] itemNum;
	}

	public static HeroBean[] heroBean;
	public static ZhuangbeiBean[] fuwuqiBean;
	public static ZhuangbeiBean[] liaojiBean;
	public static LevelBean[] levelBean;

	/// <summary>
	/// GameData's static constructor forces this to run, so load can write GameData's money and
	/// items.
	/// </summary>
	static GameBean(){
		load();
	}

	/// <summary>
	/// Negative n spends gold. Every call refreshes the label when one exists and saves at once.
	/// </summary>
	public static void addGold(int n){
		GameData.gold += n;
		if(Gold.Instance())
			Gold.Instance().updateText(GameData.gold);
		save();
	}

	public static void addDiamond(int n){
		GameData.diamond += n;
		if(Diamond.Instance())
			Diamond.Instance().updateText(GameData.diamond);
		save();
	}

	/// <summary>
	/// Everything is written as one JSON string under the key "GameBean", so each save rewrites the
	/// whole state.
	/// </summary>
	public static void save(){
		Save s = new Save{ heroBean = heroBean, fuwuqiBean = fuwuqiBean, liaojiBean = liaojiBean, levelBean = levelBean,
			gold = GameData.gold, diamond = GameData.diamond, itemNum = GameData.itemNum };
		PlayerPrefs.SetString("GameBean", JsonMapper.ToJson(s));
		PlayerPrefs.Save();
	}

	public static void load(){
		string json = PlayerPrefs.GetString("GameBean", "");
		// With no saved string, the game starts from fresh.
		Save s = json == "" ? fresh() : JsonMapper.ToObject<Save>(json);
		heroBean = s.heroBean;
		fuwuqiBean = s.fuwuqiBean;
		liaojiBean = s.liaojiBean;
		levelBean = s.levelBean;
		GameData.gold = s.gold;
		GameData.diamond = s.diamond;
		GameData.itemNum = s.itemNum;
	}

	//新游戏：英雄0已拥有并装备
	static Save fresh(){
		// A new game has 5 heroes, 5 fuwuqi, 5 liaoji, 37 stages (Lobby.wujin uses the last, 36),
		// 5000 gold, 100 diamonds and 4 item counters.
		Save s = new Save{ heroBean = new HeroBean[5], fuwuqiBean = new ZhuangbeiBean[5], liaojiBean = new ZhuangbeiBean[5],
			levelBean = new LevelBean[37], gold = 5000, diamond = 100, itemNum = new int[4] };
		for(int i = 0; i < 5; i++){
			s.heroBean[i] = new HeroBean();
			s.fuwuqiBean[i] = new ZhuangbeiBean();
			s.liaojiBean[i] = new ZhuangbeiBean();
		}
		for(int i = 0; i < 37; i++){
			s.levelBean[i] = new LevelBean();
		}
		// Only hero 0 starts owned and equipped.
		s.heroBean[0].yongyou = 1;
		s.heroBean[0].zhuangbei = 1;
		return s;
	}
}
