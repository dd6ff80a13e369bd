using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The row of page dots under a paged list: one copy of pagePrefab (a UISprite) per page, the
/// current page's dot showing currentSprite and the others normalSprite. RefreshLayout lays the
/// dots out from the left at spacing; RefreshLayoutEx centres the row on this object.
/// </summary>
public class UIPageGroup : MonoBehaviour
{
    public GameObject pagePrefab;
    public float spacing = 20f;
    public string normalSprite;
    public string currentSprite;

    private List<UISprite> _pages = new List<UISprite>();
    private int _current = -1;

    public int GetPageCount()
    {
        return _pages.Count;
    }

    public void AddPage()
    {
        GameObject go = NGUITools.AddChild(gameObject, pagePrefab);
        go.SetActive(true);
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite == null)
        {
            sprite = go.GetComponentInChildren<UISprite>();
        }
        _pages.Add(sprite);
        UpdateSprite(_pages.Count - 1);
    }

    public void ClearPage()
    {
        foreach (UISprite page in _pages)
        {
            if (page != null)
            {
                NGUITools.Destroy(page.gameObject);
            }
        }
        _pages.Clear();
        _current = -1;
    }

    public void SetCurrentPage(int index)
    {
        int old = _current;
        _current = index;
        UpdateSprite(old);
        UpdateSprite(index);
    }

    public void RefreshLayout()
    {
        Layout(0f);
    }

    public void RefreshLayoutEx()
    {
        Layout(-(_pages.Count - 1) * spacing / 2f);
    }

    private void Layout(float startX)
    {
        for (int i = 0; i < _pages.Count; i++)
        {
            if (_pages[i] != null)
            {
                _pages[i].transform.localPosition = new Vector3(startX + i * spacing, 0f, 0f);
            }
        }
    }

    private void UpdateSprite(int index)
    {
        if (index < 0 || index >= _pages.Count || _pages[index] == null)
        {
            return;
        }
        _pages[index].spriteName = index == _current ? currentSprite : normalSprite;
    }
}
