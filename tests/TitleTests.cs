using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TitleTests {
	[Fact]
	public void TapOnPlayLoadsModeSelect () {
		Engine.Levels = new[] { "menu", "modeSelect" };
		Engine.Build = name => {
			if (name != "menu") return;
			mainMenu menu = new GameObject("mainMenu").AddComponent<mainMenu>();
			menu.PlayBtn = Texture("PlayBtn", 0.2f);
			menu.title = Texture("title", 0.8f);
			menu.title2 = Texture("title2", 0.7f);
			menu.title3d = Texture("title3d", 0.5f);
			menu.arrow = Texture("arrow", 0.1f);
			menu.bg = Texture("bg", 0.5f);
			menu.break1 = Texture("break1", 0.5f);
		};
		Application.LoadLevel("menu");
		Engine.Frame();
		for (int i = 0; i < 150; i++) Engine.Frame();
		Rect play = GameObject.Find("PlayBtn").guiTexture.GetScreenRect();
		Input.mousePosition = new Vector3(play.x + 5, play.y + 5, 0);
		Input.mouseHeld = true;
		Engine.Frame();
		Input.mouseHeld = false;
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	static GUITexture Texture (string name, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(1.2f, y, 0);
		go.transform.localScale = Vector3.zero;
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.texture = new Texture2D(128, 64);
		texture.pixelInset = new Rect(-64, -32, 128, 64);
		return texture;
	}
}
