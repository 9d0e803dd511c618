/*
 * Builds the whole game world in code. Build first registers one builder per GameState under the
 * path "Panels/" + state, then creates the manager objects and returns them as the scene's roots.
 * Each builder adds the state's BasePanel subclass to a root object, sets isPopup, and wires child
 * objects into the panel's public fields and into button handlers named by string. Small helpers
 * compose every object: Add parents it and sets it active, Tagged and Button add colliders, and
 * Texture adds a UITexture. Grab, Icon and Tool assemble the draggable spa tools, and the spa
 * builder links those tools through their nextItem arrays.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using State = GameNavigationController.GameState;

/// <summary>
/// What the Unity scene and the panels' prefabs hold, made in code: the managers' objects, and a
/// prefab for each GameState under "Panels/" + state, wired as the scripts' fields and handlers read.
/// </summary>
public static class Scene
{
	/// <summary>
	/// The category names, in the order used to index the dress-up grids, the Worn fields and the
	/// two DressupPanel handler arrays. Each name also forms a grid name ("DressesGrid") and a
	/// texture folder ("Dresses/").
	/// </summary>
	static readonly string[] kinds = { "Dresses", "Shoes", "Hair", "Necklace", "Glasses", "Bags" };

	/// <summary>
	/// Registers the prefabs and makes the scene's objects; returns them.
	/// </summary>
	public static List<GameObject> Build()
	{
		// Registration comes first because the GameNavigationController added last loads
		// "Panels/MainMenu" from its Start, so that path must already be registered.
		RegisterPanels();

		GameObject gameManager = new GameObject("GameManager") { tag = "GameManager" };
		gameManager.AddComponent<GameManager>();

		GameObject sound = new GameObject("SoundManager");
		sound.AddComponent<AudioSource>();
		SoundManager soundManager = sound.AddComponent<SoundManager>();
		// The loop source sits on its own child, apart from the AudioSource on the SoundManager
		// object itself.
		soundManager.inGameLoopAudioSource = Add(sound, "InGameLoop").AddComponent<AudioSource>();
		soundManager.isMultipleSounds = true;
		// GetFields returns the public fields, so every public AudioClip field of SoundManager is
		// filled with a clip named after the field, including any such field added later.
		foreach (FieldInfo clip in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
		{
			clip.SetValue(soundManager, new AudioClip { name = clip.Name });
		}

		GameObject shine = new GameObject("ShineParticles");
		shine.AddComponent<ParticleEmitter>();
		shine.AddComponent<EmitShineParticles>();

		GameObject inAppPurchases = new GameObject("InAppPurchases");
		inAppPurchases.AddComponent<InAppPurchases>();
		GameObject ads = new GameObject("AdvertisementManager");
		ads.AddComponent<AdvertisementManager>();
		GameObject share = new GameObject("NativeShare");
		share.AddComponent<NativeShare>();
		GameObject navigation = new GameObject("GameNavigationController");
		navigation.AddComponent<GameNavigationController>();
		// Host's Find walks these roots in this order and takes the last match, so an object under
		// the navigation controller wins over a same-named object under an earlier root.
		return new List<GameObject> { gameManager, sound, shine, inAppPurchases, ads, share, navigation };
	}

	static void RegisterPanels()
	{
		Panel<MainMenuPanel>(State.MainMenu, false, (root, panel) =>
		{
			// Each handler name must match a method on the panel exactly: EventDelegate.Execute
			// throws MissingMethodException when Engine.Call reports that it found none.
			Button(root, "Play", panel, "OnPlayButtonClicked");
			Button(root, "PrivacyPolicy", panel, "OnPrivacyPolicyButtonClicked");
			Button(root, "DailyBonus", panel, "OnDailyBonusButtonClicked");
			GameObject sound = Button(root, "Sound", panel, "OnSoundButtonClickecd");
			// SoundOn and SoundOff are children of the Sound button and both start active.
			panel.soundOn = Add(sound, "SoundOn");
			panel.soundOff = Add(sound, "SoundOff");
			Button(root, "MoreGames", panel, "OnMoreGamesButtonClicked");
			Button(root, "Feedback", panel, "OnFeedBackClicked");
		});

		Panel<SelectionScreenPanel>(State.SelectionScene, false, (root, panel) =>
		{
			// Three thumbnails, named 0 to 2, each passing itself to OnCharacterSelection.
			panel.characters = Enumerable.Range(0, 3).Select(i => Item(root, i, "Characters/", panel, "OnCharacterSelection")).ToArray();
		});

		Panel<SpaPanel>(State.SpaScene, false, Spa);

		Panel<DressupPanel>(State.DressupScreen, false, (root, panel) =>
		{
			// Both arrays are indexed like kinds. For example, k = 5 pairs Bags with
			// OnHandBagsButtonClicked and OnHandBagsSelectionClicked.
			string[] categories = { "OnDressesButtonClicked", "OnShoesButtonClicked", "OnHairButtonClicked", "OnNecklaceButtonClicked", "OnGlassesButtonClicked", "OnHandBagsButtonClicked" };
			string[] picks = { "OnFullDressSelectionClicked", "OnShoesSelectionClicked", "OnHairSelectionClicked", "OnNecklaceSelectionClicked", "OnGlassesSelectionClicked", "OnHandBagsSelectionClicked" };
			GameObject[][] grids = new GameObject[6][];
			panel.sideGrids = new GameObject[6];
			for (int k = 0; k < 6; k++)
			{
				Button(root, kinds[k], panel, categories[k]);
				// Only the Dresses grid (k == 0) starts active, so its items are the only grid
				// items that Find can reach before a category is clicked.
				panel.sideGrids[k] = Add(root, kinds[k] + "Grid", k == 0);
				// Twelve items, 0 to 11, per grid. ToArray runs the lambda within the same
				// iteration, so it reads that iteration's k.
				grids[k] = Enumerable.Range(0, 12).Select(i => Item(panel.sideGrids[k], i, kinds[k] + "/", panel, picks[k])).ToArray();
			}
			// grids is in kinds order, so reordering kinds means reordering these six assignments
			// too.
			panel.dressInGrid = grids[0];
			panel.shoesInGrid = grids[1];
			panel.hairsInGrid = grids[2];
			panel.necklaceInGrid = grids[3];
			panel.glassesInGrid = grids[4];
			panel.bagsInGrid = grids[5];

			// Worn parents its textures to panel.gameObject, which is root here.
			Worn(panel, false);
			panel.character = Characters(root);
			panel.lips = new[] { Add(root, "Lips"), Add(root, "NewLips", false) };
			Button(root, "Next", panel, "OnNextButtonClicked");
		});

		Panel<FinalPhotoPanel>(State.FinalPhotoPanel, false, (root, panel) =>
		{
			// Here shown is true, so all six worn layers start active.
			panel.characters = Characters(root);
			Worn(panel, true);
			panel.lockCharacter = Button(root, "LockCharacter", panel, "OnLockCharacterClicked");
			// UnlockCharacter is a plain object, not a button. Its Thumbnail child loads
			// Characters/1.
			panel.unlockCharacter = Add(root, "UnlockCharacter");
			Texture(panel.unlockCharacter, "Thumbnail", "Characters/1");
			Button(root, "NextCharacter", panel, "OnNextCharacterButtonClicked");
			Button(root, "Home", panel, "OnHomeButtonClicked");
			Button(root, "Share", panel, "OnShareButtonClicked");
			Button(root, "MoreGames", panel, "OnMoreGamesButtonClicked");
		});

		// The true flag makes these popups, which PushPanel opens over the top panel instead of
		// destroying that panel.
		Panel<PrivacyPolicyPanel>(State.PrivacyPolicy, true, (root, panel) => Button(root, "Ok", panel, "OnOkButtonClicked"));
		Panel<DailyBonusPopup>(State.DailyBonusPopup, true, (root, panel) => Button(root, "Close", panel, "OnCloseButtonClicked"));

		Panel<RateScript>(State.RateusPopup, true, (root, panel) =>
		{
			panel.emptyStar = Art("EmptyStar");
			panel.fullStar = Art("FullStar");
			panel.starsRoot = Add(root, "Stars");
			for (int i = 1; i <= 5; i++)
			{
				// The star buttons are named 1 to 5, pass themselves to btnStarClicked, and all
				// start on the empty-star art.
				Button(panel.starsRoot, i.ToString(), panel, "btnStarClicked", true).AddComponent<UITexture>().mainTexture = panel.emptyStar;
			}
			Button(root, "Rate", panel, "btnRate");
			Button(root, "NotNow", panel, "btnNotNow");
		});

		Panel<WatchVideoPopup>(State.WatchVideoPopup, true, (root, panel) =>
		{
			Button(root, "Watch", panel, "OnWatchButtonClicked");
			Button(root, "Close", panel, "OnCloseButtonClicked");
		});

		Panel<CongratzPopup>(State.CongratzPopup, true, (root, panel) =>
		{
			// The fade tween runs from its default alpha of 1 to 0 and stays disabled until it is
			// played.
			Fade(root);
			panel.imageHolder = Texture(root, "ImageHolder");
			panel.imageName = Add(root, "ImageName").AddComponent<UILabel>();
		});

		Panel<StorePanel>(State.StorePanel, true, (root, panel) =>
		{
			string[] categories = { "OnCategoryOneClicked", "OnCategoryTwoClicked", "OnCategoryThreeClicked" };
			// Each of the three category buttons also starts on WatchButton art. The greyed
			// textures are only kept in fields here.
			panel.itemsTextures = Enumerable.Range(1, 3).Select(i => Art("Category" + i)).ToArray();
			panel.watchVideoButtons = new UITexture[3];
			for (int i = 0; i < 3; i++)
			{
				// i runs 0 to 2 while the names run Category1 to Category3, so categories[i] and
				// watchVideoButtons[i] belong to button Category(i+1).
				panel.watchVideoButtons[i] = Button(root, "Category" + (i + 1), panel, categories[i]).AddComponent<UITexture>();
				panel.watchVideoButtons[i].mainTexture = Art("WatchButton");
			}
			GameObject buy = Button(root, "Buy", panel, "OnUnlockEverythingClicked");
			buy.AddComponent<UITexture>().mainTexture = Art("BuyButton");
			// Setting isEnabled false on this UIButton makes its OnClick ignore clicks and makes
			// Host's show print [button disabled].
			panel.buyButton = buy.GetComponent<UIButton>();
			panel.watchButtonGreyed = Art("WatchButtonGreyed");
			panel.buyButtonGreyed = Art("BuyButtonGreyed");
			Button(root, "Close", panel, "OnCloseButtonClicked");
			Button(root, "Restore", panel, "OnRestoreButtonClicked");
		});

		Panel<StoreCongratzPopup>(State.StoreCongratzPopup, true, (root, panel) => Fade(root));
	}

	/// <summary>
	/// The spa: the character, her face and hair, and the tools in one chain, each tool's nextItem
	/// opening the next.
	/// </summary>
	static void Spa(GameObject root, SpaPanel panel)
	{
		panel.characters = Characters(root);
		panel.hairWater = Enumerable.Range(0, 3).Select(i => Add(root, "HairWater" + i, false)).ToArray();
		// Tagged gives each target a tag and a BoxCollider. Host's drag looks for exactly that:
		// the first object found with the tag and an enabled collider.
		panel.hairDirt = Enumerable.Range(0, 3).Select(i => Tagged(root, "HairDirt" + i, "HairDirt", false)).ToArray();
		// The Dirt tag sits on the face, which holds the drops as children, so a drag onto Dirt
		// moves the tool to the face.
		GameObject face = Tagged(root, "Face", "Dirt");
		// The shower's first pass wets drops 0, 1, 6 and 7 and the towel dries them; its second pass
		// rinses the others.
		UITexture[] drops = Enumerable.Range(0, 10).Select(i => Texture(face, "Drop" + i)).ToArray();
		// The towel's waterDrops below are these same UITexture objects, so an alpha change made
		// by either tool is seen by the other.
		foreach (int i in new[] { 0, 1, 6, 7 })
		{
			drops[i].alpha = 0f;
		}
		// The SoapFoam tag is on the area, not on the foam texture inside it, so a drag onto
		// SoapFoam lands on the area's position.
		UITexture soapFoam = Texture(Tagged(root, "SoapFoamArea", "SoapFoam"), "SoapFoam");
		soapFoam.alpha = 0f;
		UITexture hairFoam = Texture(root, "HairFoam");
		hairFoam.alpha = 0f;
		// Four separate pimple targets. With pimple 0's collider off, Host's drag onto Pimple
		// moves on to the next one found with an enabled collider.
		for (int i = 0; i < 4; i++)
		{
			Tagged(root, "Pimple" + i, "Pimple");
		}
		Tagged(root, "LeftEye", "LeftEye");
		Tagged(root, "RightEye", "RightEye");
		GameObject[] expressions = { Add(root, "Smile"), Add(root, "Scared", false) };
		// One bar is shared by the shower, soap, drop, towel, popper and both slices.
		UIProgressBar progressBar = Add(root, "ProgressBar").AddComponent<UIProgressBar>();
		TweenPosition progressTween = progressBar.gameObject.AddComponent<TweenPosition>();
		progressTween.enabled = false;
		// Next starts hidden. The slices hold it as nextButton.
		GameObject next = Button(root, "Next", panel, "OnNextButtonClicked");
		next.SetActive(false);

		Shower shower = Tool<Shower>(root, "Shower", "ShowerHead", "OnShowerPressed", "OnShowerReleased");
		Soap soap = Tool<Soap>(root, "Soap", "SoapBar", "OnSoapPressed", "OnSoapReleased");
		Shampoo shampoo = Tool<Shampoo>(root, "Shampoo", "ShampooBottle", "OnShampooPressed", "OnShampooReleased");
		// The towel is wired to the shower's handler names, so the Towel script needs methods with
		// those names, or EventDelegate throws on press.
		Towel towel = Tool<Towel>(root, "Towel", "TowelCloth", "OnShowerPressed", "OnShowerReleased");
		PimplePopper popper = Tool<PimplePopper>(root, "Popper", "PopperTip", "OnPimplePressed", "OnPimpleReleased");
		// The shampoo drop gets its own grab parent, which starts inactive. Shampoo's drop field
		// refers to that parent.
		GameObject dropParent = Grab(root, "Drop");
		dropParent.SetActive(false);
		ShampooDrop drop = Icon(dropParent, "ShampooDrop").AddComponent<ShampooDrop>();
		EyeFruit[] slices = { Slice(root, "LeftSlice"), Slice(root, "RightSlice") };
		UITexture fruit = Texture(root, "Fruit");
		fruit.gameObject.AddComponent<TweenScale>().enabled = false;
		GameObject fruitGesture = Add(root, "FruitGesture", false);

		shower.showerParent = shower.transform.parent.gameObject;
		// Only the shower's grab collider starts enabled. The other grab objects keep the collider
		// that Grab switched off.
		shower.showerParent.GetComponent<BoxCollider>().enabled = true;
		shower.showerParticle = shower.gameObject.AddComponent<ParticleEmitter>();
		shower.waterDrops = drops;
		shower.gesture = Add(root, "ShowerGesture");
		shower.progressBar = progressBar;

		soap.soapParent = soap.transform.parent.gameObject;
		soap.soapFoam = soapFoam;
		soap.soapParticle = soap.gameObject.AddComponent<ParticleEmitter>();
		soap.gesture = Add(root, "SoapGesture", false);
		soap.progressBar = progressBar;

		shampoo.shampooParent = shampoo.transform.parent.gameObject;
		shampoo.soapFoam = hairFoam;
		shampoo.drop = dropParent;
		shampoo.gesture = Add(root, "ShampooGesture", false);
		// The pour tween turns the bottle from 0 to 120 degrees about z over the default 1 s, once
		// it is played.
		TweenRotation pour = shampoo.gameObject.AddComponent<TweenRotation>();
		pour.to = new Vector3(0f, 0f, 120f);
		pour.enabled = false;

		drop.soapParent = dropParent;
		drop.soapFoam = hairFoam;
		drop.soapParticle = drop.gameObject.AddComponent<ParticleEmitter>();
		drop.gesture = Add(dropParent, "DropGesture");
		drop.progressBar = progressBar;

		towel.towelParent = towel.transform.parent.gameObject;
		towel.waterDrops = new[] { drops[0], drops[1], drops[6], drops[7] };
		towel.towelOnScreen = Art("TowelOnScreen");
		towel.towelOnTable = Art("TowelOnTable");
		towel.gesture = Add(root, "TowelGesture", false);
		towel.progressBar = progressBar;

		popper.popperContainer = popper.transform.parent.gameObject;
		popper.gesture = Add(root, "PopperGesture", false);
		popper.expressions = expressions;
		popper.nextItem = new[] { slices[0].gameObject, slices[1].gameObject, fruit.gameObject };
		popper.nextGesture = fruitGesture;
		popper.progressBar = progressBar;

		foreach (EyeFruit slice in slices)
		{
			// Every slice holds all three scale tweens: its own, the other slice's and the
			// fruit's.
			slice.fruits = new[] { slices[0].GetComponent<TweenScale>(), slices[1].GetComponent<TweenScale>(), fruit.GetComponent<TweenScale>() };
			slice.fruitOnEye = Art("FruitOnEye");
			slice.nextButton = next;
			slice.gesture = fruitGesture;
			slice.progressBar = progressBar;
			slice.progressTween = progressTween;
		}

		// These lists are assigned only after every tool exists, because each refers to later
		// tools' objects. The resulting chain runs: shower to soap and towel, soap to shampoo, the
		// shampoo drop back to the shower, towel to popper, and popper to the slices and fruit.
		shower.nextItem = new[] { soap.soapParent, soap.gameObject, towel.towelParent, towel.gameObject, soap.gesture, towel.gesture };
		soap.nextItem = new[] { shampoo.shampooParent, shampoo.gameObject, shampoo.gesture };
		drop.nextItem = new[] { shower.showerParent, shower.gameObject, shower.gesture };
		towel.nextItem = new[] { popper.popperContainer, popper.gameObject, popper.gesture };
		// The table icons from soap to popper, then the slices and the fruit. The shower is not in
		// this list.
		panel.tableItems = new[] { soap.GetComponent<UITexture>(), shampoo.GetComponent<UITexture>(), towel.GetComponent<UITexture>(), popper.GetComponent<UITexture>(),
			slices[0].GetComponent<UITexture>(), slices[1].GetComponent<UITexture>(), fruit };
	}

	/// <summary>
	/// Nothing is built here. The builder is registered with Resources under the state's path and
	/// later receives the root object. isPopup is set before build runs, and PushPanel reads it.
	/// </summary>
	static void Panel<T>(State state, bool popup, Action<GameObject, T> build) where T : BasePanel
	{
		Resources.Register("Panels/" + state, root =>
		{
			T panel = root.AddComponent<T>();
			panel.isPopup = popup;
			build(root, panel);
		});
	}

	static GameObject Add(GameObject parent, string name, bool active = true)
	{
		GameObject obj = new GameObject(name);
		// The object is parented before it is deactivated. A child of an inactive parent is never
		// activeInHierarchy, and that is the check Host's Find applies.
		obj.transform.parent = parent.transform;
		obj.SetActive(active);
		return obj;
	}

	static GameObject Tagged(GameObject parent, string name, string tag, bool active = true)
	{
		GameObject obj = Add(parent, name, active);
		obj.tag = tag;
		obj.AddComponent<BoxCollider>();
		return obj;
	}

	static UITexture Texture(GameObject parent, string name, string texture = null, bool active = true)
	{
		UITexture widget = Add(parent, name, active).AddComponent<UITexture>();
		// A null path leaves mainTexture null, and MakePixelPerfect then keeps the default
		// 100x100. With a texture, the widget takes that texture's size.
		widget.mainTexture = texture == null ? null : Resources.Load<Texture>(texture);
		widget.MakePixelPerfect();
		return widget;
	}

	/// <summary>
	/// Art that has no file here: a blank placeholder.
	/// </summary>
	static Texture Art(string name)
	{
		return new Texture { name = name, width = 100, height = 100 };
	}

	static GameObject Button(GameObject parent, string name, MonoBehaviour target, string method, bool passSelf = false)
	{
		GameObject obj = Add(parent, name);
		obj.AddComponent<BoxCollider>();
		// With passSelf, the button object itself is the handler's parameter, so one handler can
		// serve many items. Without it, the parameter stays null.
		obj.AddComponent<UIButton>().onClick.Add(new EventDelegate(target, method, passSelf ? obj : null));
		return obj;
	}

	/// <summary>
	/// A thumbnail that clicks into the handler with itself, its child 0 a lock icon.
	/// </summary>
	static GameObject Item(GameObject parent, int index, string folder, MonoBehaviour target, string method)
	{
		GameObject item = Button(parent, index.ToString(), target, method, true);
		// Textures load from folder + index. For example, "Shoes/" with index 3 loads "Shoes/3".
		item.AddComponent<UITexture>().mainTexture = Resources.Load<Texture>(folder + index);
		Add(item, "Lock");
		return item;
	}

	/// <summary>
	/// The six worn textures, in the order of kinds, into the panel's fields of those names; on the
	/// dress-up screen only the hair shows before a pick.
	/// </summary>
	static void Worn(BasePanel panel, bool shown)
	{
		string[] fields = { "fullDress", "shoes", "hairs", "necklace", "glasses", "handBag" };
		for (int k = 0; k < fields.Length; k++)
		{
			// The fields are looked up by name on the panel's runtime type, so each panel passed
			// in needs public fields with these names; otherwise GetField returns null and
			// SetValue throws. For example, k = 2 fills hairs with WornHair, which is active even
			// when shown is false.
			panel.GetType().GetField(fields[k]).SetValue(panel, Texture(panel.gameObject, "Worn" + kinds[k], null, shown || kinds[k] == "Hair"));
		}
	}

	static GameObject[] Characters(GameObject root)
	{
		// Character0 to Character2, loaded from Characters/0 to Characters/2, all starting
		// inactive.
		return Enumerable.Range(0, 3).Select(i => Texture(root, "Character" + i, "Characters/" + i, false).gameObject).ToArray();
	}

	static void Fade(GameObject root)
	{
		// TweenAlpha writes through GetComponent<UIWidget>, so the root needs this widget before
		// the tween runs.
		root.AddComponent<UIWidget>();
		TweenAlpha fade = root.AddComponent<TweenAlpha>();
		fade.to = 0f;
		fade.enabled = false;
	}

	/// <summary>
	/// What the player grabs: collider (off until the step before is done), drag, scale tween and
	/// ToolController.
	/// </summary>
	static GameObject Grab(GameObject parent, string name)
	{
		GameObject grab = Add(parent, name);
		// Host's Grabbable requires this collider to be enabled before the grab object itself can
		// be dragged.
		grab.AddComponent<BoxCollider>().enabled = false;
		grab.AddComponent<UIDragObject>();
		grab.AddComponent<TweenScale>().enabled = false;
		grab.AddComponent<ToolController>();
		return grab;
	}

	/// <summary>
	/// The tool's own object: its table icon, with the collider that meets the face.
	/// </summary>
	static GameObject Icon(GameObject parent, string name)
	{
		GameObject icon = Texture(parent, name).gameObject;
		// The icon's collider stays enabled, so Host's Trigger passes trigger messages on to the
		// icon when its grab object is dragged.
		icon.AddComponent<BoxCollider>();
		return icon;
	}

	static T Tool<T>(GameObject root, string name, string icon, string pressed, string released) where T : MonoBehaviour
	{
		GameObject grab = Grab(root, name);
		// The script sits on the icon, but the event trigger sits on the grab object. A press sent
		// to the grab object reaches the script only through these named delegates.
		T tool = Icon(grab, icon).AddComponent<T>();
		UIEventTrigger trigger = grab.AddComponent<UIEventTrigger>();
		trigger.onPress.Add(new EventDelegate(tool, pressed));
		trigger.onRelease.Add(new EventDelegate(tool, released));
		return tool;
	}

	/// <summary>
	/// An eye-fruit slice is grabbed itself.
	/// </summary>
	static EyeFruit Slice(GameObject root, string name)
	{
		// Unlike the other tools, the texture, Rigidbody and script all sit on the grab object
		// itself, so Host's Trigger reaches EyeFruit directly.
		GameObject slice = Grab(root, name);
		slice.AddComponent<UITexture>();
		slice.AddComponent<Rigidbody>();
		return slice.AddComponent<EyeFruit>();
	}
}
