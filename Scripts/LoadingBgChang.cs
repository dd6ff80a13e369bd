/*
 * Shows a loading-screen background on oneTexture. The first call to ShowStartBG, also reached
 * through Begin, loads the picture named in PlayerPrefs from persistent storage and falls back to
 * the bundled bg texture. It then asks the service for the current picture name; a different name
 * is downloaded, saved, recorded and shown at once. _useDefaultPic records whether oneTexture
 * holds the bundled asset, which decides whether DestroyIt unloads it. _crossNextBackGround loads
 * scene textures and fades twoTexture in, after which CallWhenSecondPicFinish frees and hides
 * oneTexture.
 */
using UnityEngine;
using Mono.Xml;
using System.Text;
using System.Security;

public class LoadingBgChang : MonoBehaviour
{
    // Constants
    private const int PerPicRange = 12;

    // Fields
    public UITexture oneTexture;
    public UITexture twoTexture;

    /// <summary>
    /// The index one past this value selects the default bg picture in _crossNextBackGround.
    /// </summary>
    public int scenePicMaxCount = 7;
    private int _curPicIndex = 1;

    private bool _isStarted = false;
    /// <summary>
    /// True while oneTexture shows the bundled bg asset rather than a texture built from stored or
    /// downloaded bytes.
    /// </summary>
    private bool _useDefaultPic;
    // Methods
    void Start()
    {
    }

    void Update()
    {

    }

    public void ShowStartBG()
    {
        // Later calls return here, so the picture is loaded and requested from the server only
        // once.
        if (_isStarted)
            return;
        _isStarted = true;

        GameDebuger.Log("ShowStartBG");

        string name = PlayerPrefs.GetString("GameLoadingPicName");
        // An empty name means no picture has been saved yet.
        if (string.IsNullOrEmpty(name))
        {
            oneTexture.mainTexture = ResourceLoader.Load("Textures/LoadingBG/bg", "jpg") as Texture2D;
            _useDefaultPic = true;
        }
        else
        {
            // get From File
            string url = Application.persistentDataPath + "/GameLoadingPic/" + name;
            byte[] data = Utility.GetFileBytes(url);
            // A null result falls back to the bundled picture.
            if (data == null)
            {
                oneTexture.mainTexture = ResourceLoader.Load("Textures/LoadingBG/bg", "jpg") as Texture2D;
                _useDefaultPic = true;
            }
            else
            {
                // The 854x480 size is only a start; LoadImage resizes the texture to the decoded
                // image.
                Texture2D texture = new Texture2D(854, 480);
                texture.LoadImage(data);
                oneTexture.mainTexture = texture;
                _useDefaultPic = false;
            }
        }

        oneTexture.gameObject.SetActive(true);
        twoTexture.gameObject.SetActive(false);

        // The request comes after the local picture is shown, so a stored picture appears while
        // the new one is fetched.
        RequestGameLoadingPic();
    }

    /// <summary>
    /// 从Server 获取新图片
    /// </summary>
    private void RequestGameLoadingPic()
    {
        ServiceProviderManager.RequestGameLoadingPic((filename) =>
        {
            string name = PlayerPrefs.GetString("GameLoadingPicName");
            // Downloads only when the server returns a name that differs from the stored one, so
            // an unchanged picture is not fetched again.
            if (filename != null && name != filename)
            {
                // request new pic
                string url = GameInfo.CHANNEL_BACKGROUND_PIC_ROOT + filename;
                // The filename passed here comes back as obj in __LoadAssetFinish.
                HttpController.Instance.DownLoad(url, __LoadAssetFinish, filename);
            }
        });
    }

    private void __LoadAssetFinish(byte[] bytes, object obj)
    {
        string filename = obj as string;

        // The stored name points ShowStartBG at this saved file on the next start.
        PlayerPrefs.SetString("GameLoadingPicName", filename);
        string path = Application.persistentDataPath + "/GameLoadingPic/" + filename;
        Utility.SaveFile(path, bytes);

        // The texture may be gone by the time the download finishes.
        if (oneTexture != null)
        {
            Texture2D texture = new Texture2D(854, 480);
            texture.LoadImage(bytes);
            oneTexture.mainTexture = texture;
            _useDefaultPic = false;
        }
    }

    public void Begin()
    {
        ShowStartBG();
    }

    public void NextBackGround(int percent)
    {
        // Example: with _curPicIndex 2 the limit is 24, so a percent of 25 moves on.
        if (percent > _curPicIndex * PerPicRange)
        {
            NextBackGround();
        }
    }

    public void NextBackGround()
    {
        if (_curPicIndex == scenePicMaxCount + 1)
            return;
    }

    private void _crossNextBackGround(int onePicIndex, int twoPicIndex)
    {
        GameDebuger.Log("One : " + onePicIndex + "Two : " + twoPicIndex);

        oneTexture.mainTexture = ResourceLoader.Load("Textures/LoadingBG/scene" + onePicIndex, "jpg") as Texture2D;
        // Example: with scenePicMaxCount 7, index 8 shows the bg picture.
        if (twoPicIndex == scenePicMaxCount + 1)
            twoTexture.mainTexture = ResourceLoader.Load("Textures/LoadingBG/bg", "jpg") as Texture2D;
        else
            twoTexture.mainTexture = ResourceLoader.Load("Textures/LoadingBG/scene" + twoPicIndex, "jpg") as Texture2D;

        oneTexture.gameObject.SetActive(true);
        twoTexture.gameObject.SetActive(true);

        TweenAlpha oneAlpha = oneTexture.GetComponent<TweenAlpha>();
        TweenAlpha twoAlpha = twoTexture.GetComponent<TweenAlpha>();

        // Only twoTexture is faded, from 0 to 1 over 2 seconds, on top of oneTexture.
        if (oneAlpha != null && twoAlpha != null)
        {
            twoAlpha.alpha = 0;
            twoAlpha.from = 0;
            twoAlpha.to = 1;
            twoAlpha.duration = 2f;
            twoAlpha.eventReceiver = gameObject;
            // TweenAlpha calls this method by name on eventReceiver when the fade ends.
            twoAlpha.callWhenFinished = "CallWhenSecondPicFinish";
            twoAlpha.Play(true);
        }
    }

    private void CallWhenSecondPicFinish()
    {
        if (oneTexture != null)
        {
            GameDebuger.Log("Set False :oneTexture");

            Texture tempTexture = oneTexture.mainTexture;
            // The texture is detached before unloading so the widget holds no unloaded asset.
            oneTexture.mainTexture = null;
            Resources.UnloadAsset(tempTexture);
            
            oneTexture.gameObject.SetActive(false);
        }
    }

    public void DestroyIt()
    {
        Texture tempTexture = oneTexture.mainTexture;
        oneTexture.mainTexture = null;

        // Only the bundled asset is unloaded here; textures built from bytes are not Resources
        // assets.
        if (tempTexture != null && _useDefaultPic)
            Resources.UnloadAsset(tempTexture);

        tempTexture = twoTexture.mainTexture;
        twoTexture.mainTexture = null;
        if (tempTexture != null)
            Resources.UnloadAsset(tempTexture);
    }
}
