// Game-wide data: money, items, the current stage, and the tables read from Resources.
using System;
using System.Runtime.CompilerServices;

public static class GameData {
	public class HeroData {
		public int price;//金币购买价
		public int upPrice;//升级金币
		public int manjiPrice;//一键满级钻石
		public int[] att;//每级战力
	}

	public class ZhuangbeiData {
		public int price;
		public int upPrice;
		public int manjiPrice;
		public int[] tishengAtt;
	}

	public class LevelData {
		public int zhang;
		public int zhanli;
	}

	public static int gold;
	public static int diamond;
	/// <summary>
	/// GameHUD reads and adds to indices 1 and 2 only.
	/// </summary>
	public static int[] itemNum = new int[4];//1 bianshen, 2 hudun
	public static int guanID;
	public static int levelType;//0 putong, 1 yingxiong
	public static float bgSpeed = 3f;
	public static bool isteaching;
	public static int guideProgress;
	public static int guideProgressUI = 3;

	public static HeroData[] heroData;
	public static ZhuangbeiData[] fuwuqiData;
	public static ZhuangbeiData[] liaojiData;
	public static LevelData[] levelData;

	/// <summary>
	/// Each table row has three integer columns followed by a comma list. For example,
	/// "100\t50\t20\t1,2,3" gives price 100, upPrice 50, manjiPrice 20 and att {1,2,3}. The tables
	/// are parsed before GameBean loads the save, which overwrites gold, diamond and itemNum.
	/// </summary>
	static GameData(){
		heroData = Array.ConvertAll(rows("HeroData"), r => new HeroData{ price = int.Parse(r[0]), upPrice = int.Parse(r[1]), manjiPrice = int.Parse(r[2]), att = ints(r[3]) });
		fuwuqiData = Array.ConvertAll(rows("FuwuqiData"), zhuangbei);
		liaojiData = Array.ConvertAll(rows("LiaojiData"), zhuangbei);
		levelData = Array.ConvertAll(rows("LevelData"), r => new LevelData{ zhang = int.Parse(r[0]), zhanli = int.Parse(r[1]) });
		//读取存档
		RuntimeHelpers.RunClassConstructor(typeof(GameBean).TypeHandle);
	}

	static ZhuangbeiData zhuangbei(string[] r){
		return new ZhuangbeiData{ price = int.Parse(r[0]), upPrice = int.Parse(r[1]), manjiPrice = int.Parse(r[2]), tishengAtt = ints(r[3]) };
	}

	static int[] ints(string s){
		// Any entry that is not an integer makes int.Parse throw.
		return Array.ConvertAll(s.Split(','), int.Parse);
	}

	//表格去掉表头，按tab分列
	static string[][] rows(string name){
		string[] lines = MyTools.splitTxt(MyTools.loadTxt(name));
		// The first line is the header and is skipped. A file holding only the header yields zero
		// rows.
		string[][] r = new string[lines.Length - 1][];
		for(int i = 1; i < lines.Length; i++){
			// Trim removes leftover carriage returns and spaces before splitting on tabs.
			r[i - 1] = lines[i].Trim().Split('\t');
		}
		return r;
	}
}
