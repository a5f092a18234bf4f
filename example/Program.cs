/*
 * Builds each of the three progression assets from the JSON file named in its argument, then reads
 * them back through their properties and prints them. Statistic codes are printed beside their
 * types, then each service's code-to-id dictionary, the achievement codes and their services, and
 * each link with its codes joined by commas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ZALVETIA.Platform.Systems.Progression;

// Does the engine's part, creating each asset and loading its serialized fields from a JSON
// file, then reads the assets as a game would.
// Usage: example STATISTICS.json ACHIEVEMENTS.json LINKER.json
static T Load<T>(string path) where T : ScriptableObject
{
    var asset = ScriptableObject.CreateInstance<T>();
    // The fresh instance is filled in place, so any field the JSON omits keeps its
    // field-initializer value instead of becoming null.
    JsonUtility.FromJsonOverwrite(File.ReadAllText(path), asset);
    return asset;
}

// Generic over the value type so one helper prints both the string ids and the numeric Discord and
// PS4 ids.
static void Print<T>(string service, Dictionary<string, T> ids)
{
    Console.WriteLine("  " + service + ":");
    foreach (var pair in ids)
    {
        Console.WriteLine("    " + pair.Key + "=" + pair.Value);
    }
}

var statistics = Load<StatisticInformation>(args[0]);
var achievements = Load<AchievementInformation>(args[1]);
var linker = Load<ScriptableAchievementLinker>(args[2]);

Console.WriteLine("Statistics:");
// Codes and Types are parallel lists, so the same index pairs a code with its type.
for (int i = 0; i < statistics.Codes.Count; i++)
{
    Console.WriteLine("  " + statistics.Codes[i] + " " + statistics.Types[i]);
}
Print("Steam", statistics.SteamDictionary);
Print("GOG", statistics.GOGDictionary);
Print("Xbox", statistics.XboxDictionary);
Print("Oculus", statistics.OculusDictionary);

Console.WriteLine("Achievements:");
foreach (var code in achievements.Codes)
{
    Console.WriteLine("  " + code);
}
Print("Steam", achievements.SteamDictionary);
Print("Discord", achievements.DiscrodDictionary);
Print("GOG", achievements.GOGDictionary);
Print("PS4", achievements.PS4Dictionary);
Print("Xbox", achievements.XboxDictionary);
Print("Oculus", achievements.OculusDictionary);

Console.WriteLine("Links:");
foreach (var link in linker.Link)
{
    Console.WriteLine("  " + link.code + " -> " + string.Join(", ", link.links));
}
