// Tests of the game's engine hooks: asset bundle loading, the Android SDK bridge and the animation hooks.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the engine-facing scripts: LoadAssetBundle reading a bundle file from disk,
/// PublicSDKAndroid forwarding each call to UnityPlayer, and the animation components reacting to
/// game state. The SDK test compares the exact ordered list that UnityPlayer.calls records.
/// </summary>
public class EngineHooksTests {
	[Fact]
	public void LoadAssetBundleInstantiatesMainAsset() {
		string path = Path.Combine(AppContext.BaseDirectory, "hero_");
		// Load is given the path without the "assetbundle" suffix and is expected to append it;
		// the file names the asset to instantiate.
		File.WriteAllText(path + "assetbundle", "HeroModel\n");
		Scenes.Make<LoadAssetBundle>("Loader").Load(path);
		Kit.Frames(2);
		Assert.NotNull(GameObject.Find("HeroModel(Clone)"));
	}

	[Fact]
	public void SdkCallsReachActivityAndBillingAnswersUnpaid() {
		Kit.Load("Lobby");
		GameData.diamond = 5;
		string shop = Shop.Instance.gameObject.name;
		PublicSDKAndroid sdk = PublicSDKAndroid.Instance;
		// Clearing calls first keeps records from earlier tests out of the compared list.
		UnityPlayer.calls.Clear();
		sdk.doBilling(1, shop);
		sdk.doBilling_YD(2, shop);
		sdk.doBilling_DX(3, shop);
		sdk.doBilling_LT(0, shop);
		sdk.doBilling_YF(1, shop);
		sdk.Login("com.game.Main", shop);
		sdk.ExitWithUI();
		Assert.Equal(new[] {
			"doBillingPublicSDK 1 " + shop, "doBilling_YD 2 " + shop, "doBilling_DX 3 " + shop, "doBilling_LT 0 " + shop,
			"doBilling_YF 1 " + shop, "loginPublicSDK com.game.Main " + shop, "exit" }, UnityPlayer.calls);
		// paid is false here, so none of the billing calls adds diamonds.
		Assert.Equal(5, GameData.diamond);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void AnimationHooks() {
		Kit.Load("Game");
		RuntimeAnimatorController[] rac = Enumerable.Range(0, 5).Select(i => new RuntimeAnimatorController()).ToArray();
		Player5Animator ship = Scenes.Make<Player5Animator>("Ship", null, p => {
			p.gameObject.AddComponent<Animator>();
			p.rac1 = rac[1]; p.rac2 = rac[2]; p.rac3 = rac[3]; p.rac4 = rac[4];
		});
		Animator anim = ship.GetComponent<Animator>();
		// Each gun value selects the controller at the same position in want; for example, gun 2
		// picks rac[4] and gun 0 picks rac[2]. rac[0] is never assigned to the ship, so no gun
		// should select it.
		int[] gun = { 2, 1, 0, 4, 3 }, want = { 4, 3, 2, 2, 4 };
		for (int i = 0; i < gun.Length; i++) {
			PresentPlayer._Instance.currentBullet[0] = gun[i];
			Kit.Frames(1);
			Assert.Same(rac[want[i]], anim.runtimeAnimatorController);
		}

		UIPlayerController ui = Scenes.Make<UIPlayerController>("UIPlayer", null, u => u.gameObject.AddComponent<Animator>());
		ui.gameObject.SetActive(false);
		ui.gameObject.SetActive(true);
		// Chuchang is triggered on each enable, so the first enable and the re-enable give two
		// entries.
		Assert.Equal(new[] { Animator.StringToHash("Chuchang"), Animator.StringToHash("Chuchang") }, ui.GetComponent<Animator>().triggers);

		PlayerSkeleton skeleton = Scenes.Make<PlayerSkeleton>("Skeleton");
		Assert.Same(skeleton, PlayerSkeleton._Instance);
	}
}
