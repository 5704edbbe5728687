using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds in code the one scene the scripts expect, as the Unity scene and its prefabs would: the
/// camera, the menu controller and the inactive game controller, every public field they use
/// filled. Art is blank: materials carry only a name and a blank texture of a fixed size.
/// </summary>
public static class Scene
{
	public const float OrthographicSize = 20;

	public static void Build()
	{
		new GameObject("Main Camera").AddComponent<Camera>().orthographicSize = OrthographicSize;

		GameObject bgPref = Quad("bgPref", null);
		GameObject bgScore = Quad("bgScore", null);
		GameObject card = Quad("card", null);
		card.AddComponent<BoxCollider>();
		card.AddComponent<UnitController>();
		card.AddComponent<componentCandV>();
		GameObject planeShirt = Quad("planeShirt", NewMaterial("shirt"));
		planeShirt.AddComponent<UnitController>();

		GameObject game = new GameObject("GameController");
		game.SetActive(false);
		TextMeshScripts texts = game.AddComponent<TextMeshScripts>();
		NewCreateCardPrefab cards = game.AddComponent<NewCreateCardPrefab>();
		ButtonScript buttons = game.AddComponent<ButtonScript>();
		game.AddComponent<AudioSource>();
		texts.textMeshPrefab = Text("textMeshPrefab", 1);
		texts.textMeshPrefabLarge = Text("textMeshPrefabLarge", 1.5f);
		texts.bgScore = bgScore;
		cards.card = card;
		cards.planeShirt = planeShirt;
		cards.fireWork = Quad("fireWork", NewMaterial("fireWork"));
		buttons.bgPref = bgPref;

		GameObject menu = new GameObject("MenuSceneController");
		menu.SetActive(false);
		Localisation localisation = menu.AddComponent<Localisation>();
		localisation.option = new TextAsset(File.ReadAllText(Conf.CONF_FILE));
		localisation.en = new TextAsset(File.ReadAllText(Conf.LOC_DIR + "en.txt"));
		localisation.ru = new TextAsset(File.ReadAllText(Conf.LOC_DIR + "ru.txt"));
		gameManager manager = menu.AddComponent<gameManager>();
		manager.gameController = game;
		manager.bgPref = bgPref;
		buttons.menuController = menu;
		foreach (Component c in new Component[] { texts, cards, buttons, manager })
			Fill(c);
		menu.SetActive(true);
	}

	// The styles, fonts, materials, textures and clips the inspector would hand in, each named
	// after its field.
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
			if (f.FieldType == typeof(Font)) f.SetValue(c, new Font(f.Name));
			if (f.FieldType == typeof(Material)) f.SetValue(c, NewMaterial(f.Name));
			if (f.FieldType == typeof(Texture2D)) f.SetValue(c, new Texture2D(512, 256) { name = f.Name });
			if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
		}
	}

	static Material NewMaterial(string name)
	{
		bool plank = name.Contains("Planca") || name.Contains("Planka");
		Texture2D blank = name.Contains("Background") ? new Texture2D(1280, 768) : plank ? new Texture2D(1024, 160) : new Texture2D(256, 344);
		return new Material { name = name, mainTexture = blank };
	}

	static GameObject Quad(string name, Material material)
	{
		GameObject quad = Engine.Asset(name);
		quad.AddComponent<Renderer>().material = material;
		return quad;
	}

	static TextMesh Text(string name, float size)
	{
		GameObject text = Quad(name, NewMaterial("font"));
		TextMesh mesh = text.AddComponent<TextMesh>();
		mesh.characterSize = size;
		return mesh;
	}
}
