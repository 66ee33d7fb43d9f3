using UnityEngine;

public class UVScroll : MonoBehaviour {
	//动画贴图动画
	//索引 0表示从 1开始
	public int index = 1;

	public float xspeed;
	public float yspeed;
	private Vector2 v2;
	private Renderer renderer;
	// Use this for initialization
	void Start () {
	
		v2 = Vector2.zero;
		renderer=transform.GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
			// The offset grows without limit; texture wrapping makes this look like a continuous
			// scroll.
			v2.x+=Time.deltaTime*xspeed;
			v2.y+=Time.deltaTime*yspeed;

			renderer.materials[index].mainTextureOffset = v2;

	}
}
