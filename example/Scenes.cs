/*
 * Builds scenes from tables in code. Load clears the engine and makes one GameObject per script
 * type listed for the index. Fill then sets that script's public fields by reflection, and only
 * after that is Application told the scene has loaded. Fill recurses into fields holding other
 * components, so e.g. Zoomhold's fps and the PlayerWeapons it holds are filled too. No Start or
 * Update runs here, only at the next Engine.RunFrame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The build settings and what each scene file holds: one object for each script, and one for
/// each object that a script's public field points to, named after the field.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The position in this array is the build index. Program looks up LoadLevel names here, so a
    /// name not listed, or an index of 9 or more, is refused.
    /// </summary>
    public static string[] names = { "Splash", "MainMenu", "LevelSelection", "level1", "level2", "level3", "level4", "level5", "level6" };

    /// <summary>
    /// The six level scenes share this one list of types; each load still makes fresh instances.
    /// </summary>
    private static Type[] level = { typeof(game_play), typeof(Zoomhold), typeof(attackcollider1), typeof(walked2), typeof(walked3), typeof(backToSplash) };

    private static Type[][] scripts =
    {
        new[] { typeof(testsplash) },
        new[] { typeof(mainmenu), typeof(storescreen), typeof(WeaponList) },
        new[] { typeof(selectionLevel) },
        level, level, level, level, level, level
    };

    /// <summary>
    /// Panels and messages that a handler opens start hidden.
    /// </summary>
    private static string[] hidden = { "quitmenu", "options", "store", "storescreened", "shotgun", "ak47", "m4", "sniper", "notEnoughCoins", "nomorecoins", "proceedwithSniper", "proceedwithAK", "proceedwithShotgun", "proceedwithtkiv", "modes", "zom1" };

    /// <summary>
    /// Index of the scene now held; Program puts Application back to it when a load is refused.
    /// </summary>
    public static int current;

    public static void Load(int index)
    {
        current = index;
        // Clearing must come first: each new GameObject adds itself to Engine.objects, and the old
        // scene's pending Invokes and keys would otherwise fire in the new one.
        Engine.ClearScene();
        foreach (Type script in scripts[index])
        {
            Fill(new GameObject(script.Name).AddComponent(script));
        }
        Application.loadedLevel = index;
        Application.loadedLevelName = names[index];
        Application.isLoadingLevel = false;
        Debug.Log("Scene " + index + " \"" + names[index] + "\" loaded");
    }

    private static void Fill(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Make(field.Name, field.Name));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // An array gets six elements, or five when the field name ends in "locks", e.g.
                // mode1locks[0] to mode1locks[4]. Visibility is looked up by the field name, so
                // all elements of a field in hidden start hidden.
                field.SetValue(script, Enumerable.Range(0, field.Name.EndsWith("locks") ? 5 : 6).Select(i => Make(field.Name + "[" + i + "]", field.Name)).ToArray());
            }
            else if (field.FieldType == typeof(List<GameObject>))
            {
                field.SetValue(script, new List<GameObject>());
            }
            else if (field.FieldType == typeof(Animation))
            {
                // A walker plays the animation on its own object.
                field.SetValue(script, script.gameObject.AddComponent<Animation>());
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                // Other component fields get their own object, named after the field; the
                // recursive Fill then fills that component's fields.
                Component component = new GameObject(field.Name).AddComponent(field.FieldType);
                field.SetValue(script, component);
                Fill(component);
            }
        }
        PlayerWeapons weapons = script as PlayerWeapons;
        if (weapons != null)
        {
            for (int i = 0; i < weapons.weaponOrder.Length; i++)
            {
                // Each weapon gets zoomFOV 30 + 5 × its index: 30, 35, 40 and so on.
                weapons.weaponOrder[i].AddComponent<WeaponBehavior>().zoomFOV = 30f + 5f * i;
            }
        }
    }

    private static GameObject Make(string name, string field)
    {
        GameObject made = new GameObject(name);
        // Matched on the field name, not the object name, so array elements share their field's
        // state.
        made.SetActive(!hidden.Contains(field));
        if (field.EndsWith("Button"))
        {
            // Objects of fields ending in "Button" get a disabled Animator, so a script can single
            // one out by enabling it.
            made.AddComponent<Animator>().enabled = false;
        }
        return made;
    }
}
