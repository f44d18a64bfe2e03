using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine is one global world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests {
	[Fact]
	public void ButtonTapPlaysClickAndRunsItsAction_UnlessTouchSoundIsOff() {
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		AudioSource audio = Scene.CreateSoundManager();
		// Opened URLs pile up across tests, so the check compares against this count.
		int opened = Application.openedURLs.Count;
		Scene.Tap(Scene.Create<PublisherButton>());
		Assert.Equal(new[] { "ui_click" }, audio.playedClips);
		Assert.Equal(opened + 1, Application.openedURLs.Count);

		// With touch sound off, no second click plays, but the action still runs: URLs go up by
		// two in total.
		Scene.Tap(Scene.Create<PublisherButton>("_touchSound", false));
		Assert.Single(audio.playedClips);
		Assert.Equal(opened + 2, Application.openedURLs.Count);
	}

	[Fact]
	public void PublisherButtonOpensItsAddressOnlyWhenConnected() {
		Scene.CreateSoundManager();
		PublisherButton button = Scene.Create<PublisherButton>();
		int opened = Application.openedURLs.Count;
		Application.internetReachability = NetworkReachability.NotReachable;
		Scene.Tap(button);
		Assert.Equal(opened, Application.openedURLs.Count);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Scene.Tap(button);
		// The button is created without an address, so it opens an empty string.
		Assert.Equal(new[] { "" }, Application.openedURLs.Skip(opened));
	}

	[Fact]
	public void DragItemIsPlacedOnAnAcceptingTarget_ElseGoesBackAndIsDraggableOnlyOnceBack() {
		AudioSource audio = Scene.CreateSoundManager();
		DropSlot slot = Scene.Create<DropSlot>("_slotId", 7);
		slot.transform.position = new Vector3(20f, 0f, 0f);
		DragPiece placed = Scene.Create<DragPiece>("_pieceId", 7);
		// The slot is at x=20 and the drop lands 0.6 and 0.3 away with a matching id 7, so the
		// piece is placed silently.
		Scene.Drag(placed, new Vector3(20.6f, 0.3f, 0f));
		Assert.Same(slot, placed.PlacedOn);
		Assert.Empty(audio.playedClips);

		DragPiece wrong = Scene.Create<DragPiece>("_pieceId", 8);
		tk2dUIItem touch = wrong.GetComponent<tk2dUIItem>();
		Scene.Drag(wrong, slot.transform.position);
		Assert.Null(wrong.PlacedOn);
		Assert.Equal(new[] { "wrong_place" }, audio.playedClips);
		// After 0.25 s the piece is still going back and a press does not start a drag. After
		// another 0.25 s it is at its start x=0, and a press does.
		Engine.Run(0.25f);
		touch.Press();
		Assert.False(wrong.IsDrag);
		Engine.Run(0.25f);
		Assert.Equal(0f, wrong.transform.position.x);
		touch.Press();
		Assert.True(wrong.IsDrag);
	}

	[Fact]
	public void LoadScreenShowsAtOnce_AndHidesOnlyAfterItsHideTime() {
		GameObject screen = new GameObject("screen");
		LoadscreenManager manager = Scene.Create<LoadscreenManager>("_screen", screen, "_collider", screen.AddComponent<BoxCollider>(),
			"LoadScreenShowTime", 0.5f, "LoadScreenHideTime", 0.5f);
		Engine.Run(0.1f);
		Assert.False(screen.activeSelf);
		bool shown = false, hidden = false;

		// Show returns its show time, 0.5. The screen turns on at once and the callback fires only
		// once the full 0.5 s has run (0.4 s is not enough).
		Assert.Equal(0.5f, manager.Show(LevelId.Menu, () => shown = true));
		Assert.True(screen.activeSelf);
		Engine.Run(0.4f);
		Assert.False(shown);
		Engine.Run(0.1f);
		Assert.True(shown);

		// The callback reads the screen as already off, and the manager still reports showing at
		// 0.4 s of the 0.5 s hide time.
		manager.Hide(() => hidden = !screen.activeSelf);
		Engine.Run(0.4f);
		Assert.True(manager.IsLoadScreenShowed);
		Engine.Run(0.1f);
		Assert.True(hidden);
	}

	[Fact]
	public void PopupDummyFadesInBlocking_FadesOutUnblocking_AndAShowKillsARunningHide() {
		tk2dBaseSprite dummy = Scene.Create<tk2dBaseSprite>();
		BoxCollider blocker = dummy.gameObject.AddComponent<BoxCollider>();
		blocker.enabled = false;
		PopupCamera popup = Scene.Create<PopupCamera>("dummySprite", dummy, "dummyCollider", blocker);
		popup.ShowDummy();
		Engine.Run(0.2f);
		// Within 0.2 s the dummy fades in to alpha 0.7 and its collider blocks input.
		Assert.Equal(0.7f, dummy.color.a, 3);
		Assert.True(blocker.enabled);

		popup.HideDummy();
		Engine.Run(0.05f);
		// Halfway through the fade-out the collider still blocks; it turns off only when alpha
		// reaches 0.
		Assert.True(blocker.enabled);
		Engine.Run(0.05f);
		Assert.Equal(0f, dummy.color.a, 3);
		Assert.False(blocker.enabled);

		popup.ShowDummy();
		Engine.Run(0.2f);
		popup.HideDummy();
		Engine.Run(0.05f);
		// Showing 0.05 s into a hide must stop that hide, or its end would disable the collider
		// again.
		popup.ShowDummy();
		Engine.Run(0.2f);
		Assert.Equal(0.7f, dummy.color.a, 3);
		Assert.True(blocker.enabled);
	}

	[Fact]
	public void PopupInputDisabledKeepsTapsFromButtons() {
		AudioSource audio = Scene.CreateSoundManager();
		PopupCamera popup = Scene.Create<PopupCamera>();
		popup.InputEnabled = false;
		try {
			Scene.Tap(Scene.Create<PublisherButton>());
			Assert.Empty(audio.playedClips);
		} finally {
			popup.InputEnabled = true;
		}
	}
}
