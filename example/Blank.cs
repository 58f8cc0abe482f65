// Missing art and unset inspector references get blank placeholders: a texture, font, skin or
// clip named after its field, and for a scene element a blank child object named after its field.
using System;
using System.Reflection;
using UnityEngine;

public static class Blank
{
    static int slot;

    /// <summary>
    /// Fills every still-null serialized reference to art or to a shown element (texture, font,
    /// GUITexture, GUIText, uGUI graphic, transform). Other references and arrays are filled only
    /// when named: "field" or "field:length".
    /// </summary>
    public static T Fill<T>(T component, params string[] named) where T : Component
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                continue;
            string spec = Array.Find(named, n => n == field.Name || n.StartsWith(field.Name + ":"));
            Type type = field.FieldType;
            if (type.IsArray && spec != null)
            {
                Array array = Array.CreateInstance(type.GetElementType(), int.Parse(spec.Substring(field.Name.Length + 1)));
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(Make(type.GetElementType(), field.Name + i, component.transform), i);
                field.SetValue(component, array);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type) && (UnityEngine.Object)field.GetValue(component) == null && (spec != null || IsShownElement(type)))
                field.SetValue(component, Make(type, field.Name, component.transform));
        }
        return component;
    }

    /// <summary>A blank element: a child object, placed on its own spot of the screen.</summary>
    public static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        child.transform.localPosition = new Vector3(0.06f + 0.11f * (slot % 9), 0.92f - 0.1f * (slot / 9 % 9), 0);
        slot++;
        return child;
    }

    public static T Element<T>(Transform parent, string name) where T : Component
    {
        T element = Child(parent, name).AddComponent<T>();
        if (element is GUITexture texture)
            texture.pixelInset = new Rect(-30, -20, 60, 40);
        return element;
    }

    /// <summary>A GUITexture element showing a blank texture of its name.</summary>
    public static GUITexture Shown(Transform parent, string name)
    {
        GUITexture texture = Element<GUITexture>(parent, name);
        texture.texture = Texture(name);
        return texture;
    }

    /// <summary>A tappable element showing its name, with the button component T.</summary>
    public static T Button<T>(Transform parent, string name) where T : Component
    {
        return Fill(Shown(parent, name).gameObject.AddComponent<T>());
    }

    public static Texture2D Texture(string name)
    {
        return new Texture2D(1, 1) { name = name };
    }

    static bool IsShownElement(Type type)
    {
        return !typeof(Component).IsAssignableFrom(type) ? type != typeof(GameObject) : typeof(GUIElement).IsAssignableFrom(type) || type == typeof(Transform) || type.Namespace == "UnityEngine.UI";
    }

    static object Make(Type type, string name, Transform parent)
    {
        if (type.IsValueType)
            return Activator.CreateInstance(type);
        if (typeof(Texture).IsAssignableFrom(type))
            return Texture(name);
        if (type == typeof(GameObject))
            return Child(parent, name);
        if (type == typeof(Transform))
            return Child(parent, name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return typeof(Blank).GetMethod("Element").MakeGenericMethod(type).Invoke(null, new object[] { parent, name });
        UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
        blank.name = name;
        return blank;
    }
}
