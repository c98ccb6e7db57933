using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part, what the Unity player does: registers the scenes with the components and art
/// a scene's saved data would give them, loads "Main" and runs the frame loop on typed lines.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        // The platform's user id, as a web page passes it.
        if (args.Length > 0)
        {
            LoadMgr.i.uId = args[0];
        }
        AddScenes();
        Application.LoadLevel("Main");
        Player.Run(Console.In);
    }

    public static void AddScenes()
    {
        Player.AddScene("Main", delegate()
        {
            GameObject go = new GameObject("Global");
            go.AddComponent<Global>();
            Blank(go.AddComponent<ResRef>());
            Blank(go.AddComponent<DarkUi>());
        });
        Player.AddScene("Room", delegate()
        {
            Blank(new GameObject("UserUi").AddComponent<UserUi>());
            new GameObject("TepmUI").AddComponent<TepmUI>();
            new GameObject("SocketClientManager").AddComponent<SocketClientManager>();
        });
        Player.AddScene("RobotUI", delegate()
        {
            new GameObject("CareRobotMgr").AddComponent<CareRobotMgr>();
        });
    }

    /// <summary>
    /// Fills every public texture field with a blank placeholder named after the field.
    /// </summary>
    private static void Blank(Component comp)
    {
        foreach (FieldInfo field in comp.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Texture2D))
            {
                field.SetValue(comp, BlankTt(field.Name));
            }
            else if (field.FieldType == typeof(Texture2D[]))
            {
                field.SetValue(comp, new Texture2D[] { BlankTt(field.Name + "0"), BlankTt(field.Name + "1") });
            }
        }
    }

    private static Texture2D BlankTt(string name)
    {
        Texture2D tt = new Texture2D(64, 64);
        tt.name = name;
        return tt;
    }
}
