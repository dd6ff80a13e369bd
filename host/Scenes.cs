// Unity's scene files, played by code: the objects each scene the game loads holds, with the game's own components
// on them and their fields wired as the scene would have them. No game logic: the components do the work.
using System;
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		/// <summary>Builds the objects of the level of that name; false when the host knows no such level.</summary>
		public static bool Build(string level)
		{
			Application.levelBuilder = BuildMapDuringLoad;
			if (level == "OriginMain") { BuildOriginMain(); return true; }
			if (level == "GameScene") { BuildGameScene(); return true; }
			int mapId;
			if (int.TryParse(level, out mapId)) { if (s_MapBuilt != level) BuildMap(); s_MapBuilt = null; return true; }
			return false;
		}

		static string s_MapBuilt;

		/// <summary>A map level's objects are there as soon as the game's load of it returns, as the map's loader expects
		/// (it places the npcs on the ground right away).</summary>
		static void BuildMapDuringLoad(string level)
		{
			int mapId;
			if (!int.TryParse(level, out mapId)) return;
			BuildMap();
			s_MapBuilt = level;
		}

		static GameObject Node(GameObject parent, string name)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}

		static T Add<T>(GameObject parent, string name) where T : Component
		{
			return Node(parent, name).AddComponent<T>();
		}

		static UILabel Label(GameObject parent, string name, string text = "")
		{
			UILabel label = Add<UILabel>(parent, name);
			label.text = text;
			return label;
		}

		static GameObject Button(GameObject parent, string name, string caption)
		{
			GameObject go = Node(parent, name);
			go.AddComponent<BoxCollider>();
			go.AddComponent<UIButton>();
			Label(go, "Label", caption);
			return go;
		}

		/// <summary>The first scene: the loading screen with OriginMain and the widgets it looks up. The root stays inactive
		/// while the fields are wired, so OriginMain's Awake sees them all, as after a scene load.</summary>
		static void BuildOriginMain()
		{
			GameObject root = Node(null, "UIRoot");
			root.SetActive(false);
			root.AddComponent<UIRoot>();
			Add<Camera>(root, "Camera").gameObject.AddComponent<UICamera>();
			GameObject panel = Add<UIPanel>(root, "Panel").gameObject;

			LoadingBgChang bg = Add<LoadingBgChang>(panel, "LoadingBg");
			bg.oneTexture = Add<UITexture>(bg.gameObject, "OneTexture");
			bg.oneTexture.gameObject.AddComponent<TweenAlpha>();
			bg.twoTexture = Add<UITexture>(bg.gameObject, "TwoTexture");
			bg.twoTexture.gameObject.AddComponent<TweenAlpha>();

			OriginMain main = panel.AddComponent<OriginMain>();
			main.loadingBgChang = bg;
			main.initWord = Label(panel, "InitWord").gameObject;
			main.startButtonGroup = Node(panel, "StartButtonGroup");
			main.StartBtn = Button(main.startButtonGroup, "StartBtn", "开始游戏");
			main.LoginBtn = Button(main.startButtonGroup, "LoginBtn", "用户登录");
			main.effectGameObject = Node(panel, "Effect");
			main.tipsGroup = Node(panel, "TipsGroup");
			main.tipsGroup.AddComponent<LoadingTips>();
			main.loadGroup = Node(panel, "LoadGroup");
			main.loadingLabel = Label(main.loadGroup, "LoadingLabel");
			main.updateMessageLabel = Label(main.loadGroup, "UpdateMessageLabel");
			main.noticeLabel = Label(main.loadGroup, "NoticeLabel");
			main.loadingProgress = Add<UISlider>(main.loadGroup, "LoadingProgress");
			main.loadingProgress.foreground = Add<UISprite>(main.loadingProgress.gameObject, "Foreground").transform;
			main.loadingPanel = Node(panel, "LoadingPanel");
			main.loadingTipLabel = Label(main.loadingPanel, "LoadingTipLabel");
			main.circleSpirte = Add<UISprite>(main.loadingPanel, "Circle").gameObject;
			root.SetActive(true);
		}

		/// <summary>A map level: its SceneLayer with the ground the world's taps and walks are cast on (the Terrain layer; the
		/// map's art is not here, so the ground is one flat plane at height 0).</summary>
		static void BuildMap()
		{
			GameObject ground = Node(Node(null, "SceneLayer"), "Ground");
			ground.layer = LayerMask.NameToLayer("Terrain");
			BoxCollider box = ground.AddComponent<BoxCollider>();
			box.center = new Vector3(0f, -0.5f, 0f);
			box.size = new Vector3(2000f, 1f, 2000f);
		}

		/// <summary>The game scene: the layers and cameras LayerManager finds by name, kept across the map levels loaded
		/// into it, and InitGameScene, which starts the login.</summary>
		static void BuildGameScene()
		{
			foreach (string layer in new string[] { "WorldLayer", "StoryLayer", "BattleLayer" })
			{
				Node(null, layer).AddComponent<DontDestroyObject>();
			}
			GameObject pivot = Node(null, "CamPrivot");
			pivot.AddComponent<DontDestroyObject>();
			CameraMove mover = pivot.AddComponent<CameraMove>();
			GameObject ui = Node(null, "UILayer");
			ui.AddComponent<UIRoot>();
			ui.AddComponent<UIPanel>();
			ui.AddComponent<DontDestroyObject>();
			GameObject uiCamera = Node(ui, "UICamera");
			uiCamera.AddComponent<Camera>();
			uiCamera.AddComponent<UICamera>();
			GameObject world = Node(pivot, "WorldCamera");
			world.AddComponent<Camera>();
			world.AddComponent<CameraController>().cameraMove = mover;
			world.AddComponent<WeatherController>();
			GameObject names = Node(null, "PlayerNameCamera");
			names.AddComponent<Camera>();
			names.AddComponent<DontDestroyObject>();
			GameObject main = Node(null, "Main Camera");
			main.AddComponent<Camera>();
			main.AddComponent<DontDestroyObject>();
			Node(null, "InitGameScene").AddComponent<InitGameScene>();
		}
	}
}
