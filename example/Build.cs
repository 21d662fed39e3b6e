using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What the editor does when a scene is laid out: makes objects, adds components and fills their
/// serialized fields. Every scene builder in this folder uses these.
/// </summary>
public static class Build
{
    public static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>A prefab: an asset outside every scene that Instantiate copies.</summary>
    public static GameObject Prefab(string name)
    {
        GameObject go = new GameObject(name);
        PlayerLoop.Asset(go);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    public static Text Text(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    public static TextMeshProUGUI Tmp(string name, Transform parent, string text = "")
    {
        TextMeshProUGUI t = Add<TextMeshProUGUI>(name, parent);
        t.text = text;
        return t;
    }

    public static Button Button(string name, Transform parent, UnityAction onClick)
    {
        Button b = Add<Button>(name, parent);
        if (onClick != null)
            b.onClick.AddListener(onClick);
        return b;
    }

    /// <summary>Fills a field by name, private and inherited ones included, as the inspector does.</summary>
    public static void Set(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
            {
                f.SetValue(target, value);
                return;
            }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    /// <summary>Reads a field by name, private ones included.</summary>
    public static object Get(object target, string field)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
                return f.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    /// <summary>A table's HR_SoundManager with blank clips (BG 0, SFX 0-4) and its three sources.</summary>
    public static HR_SoundManager Sound(Transform root)
    {
        HR_SoundManager sound = Add<HR_SoundManager>("SoundManager", root);
        sound.BG = new[] { AudioClip.Create("BG0", 1, 1, 44100, false) };
        AudioClip[] sfx = new AudioClip[5];
        for (int i = 0; i < sfx.Length; i++)
            sfx[i] = AudioClip.Create("SFX" + i, 1, 1, 44100, false);
        Set(sound, "SFX", sfx);
        sound.BGAudio = Add<AudioSource>("BGAudio", sound.transform);
        sound.SFXAudio = Add<AudioSource>("SFXAudio", sound.transform);
        sound.SFXAdio_spin = Add<AudioSource>("SFXAudio_Spin", sound.transform);
        return sound;
    }
}
