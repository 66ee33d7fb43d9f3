/*
 * Spawns the player and lobby model prefabs at runtime and hands the last spawned model's twenty
 * child objects to Lobby in four arrays of five, then removes this component.
 */
using UnityEngine;

public class LoadModelUI : MonoBehaviour {
	/// <summary>
	/// Set by Awake; Instance searches the scene only when Awake has not yet run.
	/// </summary>
	static LoadModelUI _instance = null;
    public GameObject[] Model;
    public GameObject player;

    public Transform parent;

	void Start () {
	
	}
	public static LoadModelUI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<LoadModelUI>();
            }
            return _instance;
        }
    }

    public void Awake()
    {
        _instance = this;
    }

    public void LoadModelIE()
    {
        Instantiate(player);
        GameObject obj = null;
        for (int i = 0; i < Model.Length; i++)
        {
            obj = Instantiate(Model[i]);
            obj.transform.SetParent(null);
        }

        // Only the last prefab in Model is used here. It becomes the camera object, and its
        // children 1 to 20 fill the four arrays, with child 0 skipped. For example, i = 7 goes to
        // moxingHeroBaozou[1].
        Lobby.Instance.moxingCamera = obj.transform.gameObject;
        for (int i = 1; i <= 20;i++ )
        {
            if(i<=5)
            {
                Lobby.Instance.moxingHero[i - 1] = obj.transform.GetChild(i).gameObject;
            }
            else if(i<=10)
            {
                Lobby.Instance.moxingHeroBaozou[i-6] = obj.transform.GetChild(i).gameObject;
            }
            else if(i<=15)
            {
                Lobby.Instance.moxingFuwuqi[i-11] = obj.transform.GetChild(i).gameObject;
            }
            else if(i<=20)
            {
                Lobby.Instance.moxingLiaoji[i-16] = obj.transform.GetChild(i).gameObject;
            }

        }
        // The camera and the current hero are shown right away only when Lobby.up is set or guide
        // progress is at least 3.
        Lobby.Instance.moxingOK = true;

        if(Lobby.up || GameData.guideProgressUI>=3)
        {
            Lobby.Instance.moxingCamera.SetActive(true);
            Lobby.Instance.moxingHero[Lobby.Instance.heroID].SetActive(true);
        }

        Destroy(this);

    }
}
