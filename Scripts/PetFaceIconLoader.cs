using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads pet face pictures (one png per pet id under a folder) into UITextures. Each picture is
/// loaded once and counted per LoadToUITexture; UnLoad gives one use back and forgets the picture
/// at the last one.
/// </summary>
public abstract class PetFaceIconLoader
{
    private readonly string _folder;
    private Dictionary<int, Texture> _textures = new Dictionary<int, Texture>();
    private Dictionary<int, int> _uses = new Dictionary<int, int>();

    protected PetFaceIconLoader(string folder)
    {
        _folder = folder;
    }

    public void LoadToUITexture(UITexture uiTexture, int petId)
    {
        if (uiTexture == null)
        {
            return;
        }
        Texture texture;
        if (!_textures.TryGetValue(petId, out texture) || texture == null)
        {
            texture = ResourceLoader.Load(_folder + petId, "png", false) as Texture;
            if (texture == null)
            {
                GameDebuger.Log("No pet face " + _folder + petId);
                return;
            }
            _textures[petId] = texture;
            _uses[petId] = 0;
        }
        _uses[petId]++;
        uiTexture.mainTexture = texture;
    }

    public void UnLoad(int petId)
    {
        int uses;
        if (!_uses.TryGetValue(petId, out uses))
        {
            return;
        }
        if (uses <= 1)
        {
            _uses.Remove(petId);
            _textures.Remove(petId);
        }
        else
        {
            _uses[petId] = uses - 1;
        }
    }
}
