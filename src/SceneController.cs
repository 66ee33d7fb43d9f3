/*
 * Builds a two-segment looping map. Start reads a level-to-prefab table from the Scene text and
 * instantiates the current level's prefab twice. It places the second copy at the first copy's End
 * child, and RefreshScene later toggles curIndex between the two.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine.EventSystems;

public class SceneController : MonoBehaviour {

	private static SceneController instance;
	public static SceneController Instance{
	
		get{
		
			return instance;
		
		}
	
	}
	public GameObject[] createPrefabs;//用于记录场景预设体

    private Dictionary<int, int> levelToID = new Dictionary<int, int>();

    void Awake(){
	
		instance = this;
	
	}

    void Start()
    {
        string data = MyTools.loadTxt("Scene");
        string[] datas = MyTools.splitTxt(data);
        // The table's first two lines are skipped; each later line holds a level and a prefab
        // index separated by a space.
        for (int i = 2; i < datas.Length; i++)
        {
            string[] temp = datas[i].Split(new char[] { ' ' });//每行分解
            levelToID.Add(int.Parse(temp[0].Trim()), int.Parse(temp[1].Trim()));//添加字典

        }
        curMap = new GameObject[2];//新建集合为要遍历的
        // The lookup key is guanID + 1, so guanID 0 reads the row for level 1; a missing row
        // throws KeyNotFoundException.
        GameObject map = Instantiate (createPrefabs [levelToID[GameData.guanID+1]]);//生成第一段道具
		map.transform.SetParent (transform);
        map.transform.localPosition = new Vector3(0, 0.25f, 0);

        curMap[0] = map;//放到该集合中
        GameObject map1 = Instantiate(createPrefabs [levelToID[GameData.guanID+1]]);//生成第二段道具
		map1.transform.position = curMap [0].transform.Find ("End").transform.position;
		map1.transform.SetParent (transform);

        curMap[1] = map1;

	}
    

	public GameObject[] curMap;//当前场景的地图集合、用于上面两个脚本遍历用、数组大小为2
	public int curIndex;//计数

}
