/*
 * Builds each asset from inline JSON through the same JsonUtility path the example uses, then
 * checks what its properties expose. The tests cover statistic codes paired with types,
 * per-service dictionaries keyed by code, linker entries in JSON order, and empty dictionaries for
 * services the JSON leaves out. They also expect an ArgumentException when a code repeats within
 * one service, and expect edits through returned lists to stick.
 */
using System;
using UnityEngine;
using Xunit;
using ZALVETIA.Platform.Systems.Progression;

public class ProgressionTests
{
    private static T Load<T>(string json) where T : ScriptableObject
    {
        var asset = ScriptableObject.CreateInstance<T>();
        JsonUtility.FromJsonOverwrite(json, asset);
        return asset;
    }

    [Fact]
    public void StatisticsPairCodesWithTypesAndIds()
    {
        // Types are given as numbers: 0 reads back as Int and 1 as Float. A service need not list
        // every code; Xbox here has only "time".
        var statistics = Load<StatisticInformation>("""
            {"_statisticCodes":["kills","time"],"_statisticType":[0,1],"_steam":[{"code":"kills","value":"s"}],
             "_gog":[{"code":"kills","value":"g"}],"_xbox":[{"code":"time","value":"x"}],"_oculus":[{"code":"kills","value":"o"}]}
            """);
        Assert.Equal(new[] { "kills", "time" }, statistics.Codes);
        Assert.Equal(new[] { StatisticInformation.StatType.Int, StatisticInformation.StatType.Float }, statistics.Types);
        Assert.Equal("s", statistics.SteamDictionary["kills"]);
        Assert.Equal("g", statistics.GOGDictionary["kills"]);
        Assert.Equal("x", statistics.XboxDictionary["time"]);
        Assert.Equal("o", statistics.OculusDictionary["kills"]);
    }

    [Fact]
    public void AchievementsMapCodesToEachServiceId()
    {
        // The Discord id 4294967297 is 2^32+1 and does not fit an int, so its dictionary must hold
        // a wider type and the check uses a long. The PS4 id 7 is compared as an int.
        var achievements = Load<AchievementInformation>("""
            {"_achievementCodes":["win","map"],"_steam":[{"code":"win","value":"s"}],"_discord":[{"code":"win","value":4294967297}],
             "_gog":[{"code":"map","value":"g"}],"_ps4":[{"code":"map","value":7}],"_xbox":[{"code":"win","value":"x"}],
             "_oculus":[{"code":"map","value":"o"}]}
            """);
        Assert.Equal(new[] { "win", "map" }, achievements.Codes);
        Assert.Equal("s", achievements.SteamDictionary["win"]);
        Assert.Equal(4294967297L, achievements.DiscrodDictionary["win"]);
        Assert.Equal("g", achievements.GOGDictionary["map"]);
        Assert.Equal(7, achievements.PS4Dictionary["map"]);
        Assert.Equal("x", achievements.XboxDictionary["win"]);
        Assert.Equal("o", achievements.OculusDictionary["map"]);
    }

    [Fact]
    public void LinkerListsEachAchievementWithItsLinks()
    {
        var linker = Load<ScriptableAchievementLinker>("""
            {"_links":[{"code":"all","links":["win","map"]},{"code":"map","links":["win"]}]}
            """);
        // ConvertAll keeps list order, so this also checks that entries stay in the order the JSON
        // gave them.
        Assert.Equal(new[] { "all", "map" }, linker.Link.ConvertAll(link => link.code));
        Assert.Equal(new[] { "win", "map" }, linker.Link[0].links);
        Assert.Equal(new[] { "win" }, linker.Link[1].links);
    }

    [Fact]
    public void ServiceLeftOutGivesEmptyDictionary()
    {
        // "{}" changes no field, so each dictionary is built from the default lists and comes out
        // empty rather than null or throwing.
        Assert.Empty(Load<StatisticInformation>("{}").SteamDictionary);
        Assert.Empty(Load<AchievementInformation>("{}").DiscrodDictionary);
    }

    [Fact]
    public void CodeRepeatedWithinOneServiceThrows()
    {
        var statistics = Load<StatisticInformation>("""{"_gog":[{"code":"a","value":"1"},{"code":"a","value":"2"}]}""");
        var achievements = Load<AchievementInformation>("""{"_ps4":[{"code":"a","value":1},{"code":"a","value":2}]}""");
        // Loading succeeded, so the duplicate "a" only fails when the getter builds the
        // dictionary; the lambda makes Assert.Throws read the property itself.
        Assert.Throws<ArgumentException>(() => statistics.GOGDictionary);
        Assert.Throws<ArgumentException>(() => achievements.PS4Dictionary);
    }

    [Fact]
    public void ListsAreTheAssetsOwn()
    {
        var statistics = Load<StatisticInformation>("""{"_statisticCodes":["a"],"_statisticType":[0]}""");
        var achievements = Load<AchievementInformation>("""{"_achievementCodes":["a"]}""");
        var linker = Load<ScriptableAchievementLinker>("{}");
        // Each change is made through a property and then read back through it, so the test passes
        // only if the properties hand out the stored lists rather than copies.
        statistics.Codes.Add("b");
        statistics.Types[0] = StatisticInformation.StatType.Mask;
        achievements.Codes.Clear();
        linker.Link.Add(new AchievementLinker.Linker { code = "a" });
        Assert.Equal(new[] { "a", "b" }, statistics.Codes);
        Assert.Equal(StatisticInformation.StatType.Mask, statistics.Types[0]);
        Assert.Empty(achievements.Codes);
        Assert.Equal("a", Assert.Single(linker.Link).code);
    }
}
