using System.Collections;
using UnityEngine;

public class LoadAssetBundle : MonoBehaviour
{
	public static readonly string PathURL =
#if UNITY_ANDROID
		"jar:file://" + Application.dataPath + "!/assets/";
#elif UNITY_IPHONE
		Application.dataPath + "/Raw/";
#else
    string.Empty;
#endif

	public void Load (string path)
	{
		StartCoroutine (LoadMainGameObject (PathURL + path + "assetbundle"));
	}

	// ***************************************************
	// Load GameObject from AssetBundle as a MainAsset.
	// ***************************************************
	static IEnumerator LoadMainGameObject (string path)
	{
		using WWW bundle = new WWW (path);
		yield return bundle;
		if (!string.IsNullOrEmpty (bundle.error))
			yield break;

		yield return Instantiate (bundle.assetBundle.mainAsset);
		bundle.assetBundle.Unload (false);
	}
}
