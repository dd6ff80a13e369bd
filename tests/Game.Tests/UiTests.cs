/*
 * Each test makes a fresh UI root with UiLayer, then opens a window or tip through the game's
 * static managers. It finds the clone under that root, clicks or ticks frames, and checks which
 * handlers ran and that the root ends with no children.
 */
using UnityEngine;
using Xunit;

// The common pop-up windows and tips, opened on the game scene's UI layer as the scripts open them.
public class UiTests
{
	/// <summary>
	/// Setup.Client runs before the root is made, and the tests look up opened windows under this
	/// root by their clone names.
	/// </summary>
	static GameObject UiLayer()
	{
		Setup.Client();
		GameObject ui = new GameObject("UILayer");
		ui.AddComponent<UIRoot>();
		ui.AddComponent<UIPanel>();
		return ui;
	}

	[Fact]
	public void MessageBoxOkCallsHandlerAndCloses()
	{
		GameObject ui = UiLayer();
		bool ran = false;
		int id = WindowManager.showMessageBox("背包已满", delegate() { ran = true; });

		Assert.True(id > 0);
		Transform window = ui.transform.Find("MessageWindow(Clone)");
		Assert.Equal("背包已满", window.Find("InfoLabel").GetComponent<UILabel>().text);
		Assert.False(window.Find("CloseButton").gameObject.activeSelf);

		UICamera.Click(window.Find("OkButton").gameObject);
		// The handler and the empty layer are checked only after a 0.1 s frame tick that follows
		// the click.
		FrameLoop.Tick(0.1f);

		Assert.True(ran);
		Assert.Equal(0, ui.transform.childCount);
	}

	[Fact]
	public void ConfirmCancelCallsOnlyCancelHandlerAndCloses()
	{
		GameObject ui = UiLayer();
		int ok = 0, cancel = 0;
		WindowManager.openConfirmWindowUserDefault("确定离开队伍？", "确定", delegate() { ok++; }, "取消", delegate() { cancel++; });

		Transform window = ui.transform.Find("ConfirmWindow(Clone)");
		Assert.Equal("确定离开队伍？", window.Find("InfoLabel").GetComponent<UILabel>().text);
		Assert.False(window.Find("CheckBox").gameObject.activeSelf);

		UICamera.Click(window.Find("CancelButton").gameObject);
		FrameLoop.Tick(0.1f);

		Assert.Equal(0, ok);
		Assert.Equal(1, cancel);
		Assert.Equal(0, ui.transform.childCount);
	}

	[Fact]
	public void TipShowsTextOnceAndGoesAfterItsTime()
	{
		GameObject ui = UiLayer();
		TipManager.AddRedTip("金币不足");
		// The same text is added twice, yet the count below expects one child.
		TipManager.AddRedTip("金币不足");

		Assert.Equal(1, ui.transform.childCount);
		UILabel label = ui.transform.GetChild(0).GetComponent<UILabel>();
		Assert.Equal("金币不足", label.text);
		// The red tip's colour is RGB 255, 60, 60 over 255.
		Assert.Equal(new Color(1f, 60 / 255f, 60 / 255f), label.color);

		// Forty ticks of 0.1 s move frame time on by 4 s, after which the tip must be gone.
		for (int i = 0; i < 40; i++)
		{
			FrameLoop.Tick(0.1f);
		}
		Assert.Equal(0, ui.transform.childCount);
	}
}
