/*
 * Checks LevelSerializerEditor by writing values to byte arrays and reading them back as
 * LevelUnlockConditionData. It covers a full nested round trip, a repeated level key in
 * concatenated data, default values that leave no bytes, and a derived element type that is
 * refused on write. Save takes any object, so the element classes are also encoded on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class LevelSerializerEditorTests {
    /// <summary>
    /// One model is shared by all tests, and both Save and Load use it.
    /// </summary>
    static readonly LevelSerializerEditor model = new LevelSerializerEditor();

    static byte[] Save(object value) {
        var stream = new MemoryStream();
        model.Serialize(stream, value);
        return stream.ToArray();
    }

    static LevelUnlockConditionData Load(byte[] bytes) {
        return (LevelUnlockConditionData)model.Deserialize(new MemoryStream(bytes), null, typeof(LevelUnlockConditionData));
    }

    /// <summary>
    /// Builds a requirement whose values differ by seed; for example, seed 3 gives levels (3, 300)
    /// and (4, 0), item code 13 with number 5, and character 3, 6, 7.
    /// </summary>
    static RequireInfo Info(int seed) {
        return new RequireInfo {
            levelList = new List<RequireLevel> { new RequireLevel { level = seed, score = seed * 100 }, new RequireLevel { level = seed + 1, score = 0 } },
            itemList = new List<RequireItem> { new RequireItem { code = seed + 10, number = seed + 2 } },
            character = new RequireCharacter { Class = seed, species = seed + 3, level = seed + 4 },
            levelORlevel = true
        };
    }

    [Fact]
    public void SavesAndLoadsEveryFieldOfTwoLevels() {
        var data = new LevelUnlockConditionData {
            requireLevelList = new Dictionary<int, Dictionary<int, RequireInfo>> {
                [1] = new Dictionary<int, RequireInfo> { [0] = Info(1), [1] = Info(2) },
                [2] = new Dictionary<int, RequireInfo> { [0] = Info(3) }
            }
        };
        LevelUnlockConditionData read = Load(Save(data));
        // This compares key sequences, so it also expects the read dictionary to list the levels
        // in the order 1, 2.
        Assert.Equal(new[] { 1, 2 }, read.requireLevelList.Keys);
        foreach (var level in data.requireLevelList) {
            Assert.Equal(level.Value.Keys, read.requireLevelList[level.Key].Keys);
            foreach (var entry in level.Value) {
                RequireInfo expected = entry.Value, actual = read.requireLevelList[level.Key][entry.Key];
                // Elements are compared as tuples because these classes do not override Equals, so
                // comparing the objects would only match the same references.
                Assert.Equal(expected.levelList.ConvertAll(l => (l.level, l.score)), actual.levelList.ConvertAll(l => (l.level, l.score)));
                Assert.Equal(expected.itemList.ConvertAll(i => (i.code, i.number)), actual.itemList.ConvertAll(i => (i.code, i.number)));
                Assert.Equal((expected.character.Class, expected.character.species, expected.character.level),
                    (actual.character.Class, actual.character.species, actual.character.level));
                // Info always sets true, so only true is checked.
                Assert.True(actual.levelORlevel);
            }
        }
    }

    [Fact]
    public void RepeatedLevelKeyFailsTheRead() {
        // Level 5 has an empty inner dictionary, yet its key is still encoded; the doubled bytes
        // carry the key twice, and the read rejects that.
        byte[] once = Save(new LevelUnlockConditionData {
            requireLevelList = new Dictionary<int, Dictionary<int, RequireInfo>> { [5] = new Dictionary<int, RequireInfo>() }
        });
        Assert.Throws<ArgumentException>(() => Load(once.Concat(once).ToArray()));
    }

    [Fact]
    public void ZeroAndFalseFieldsAreNotWritten() {
        Assert.Empty(Save(new RequireLevel()));
        Assert.Empty(Save(new RequireItem()));
        Assert.Empty(Save(new RequireCharacter()));
        Assert.Empty(Save(new RequireInfo { levelORlevel = false }));
    }

    /// <summary>
    /// Exists only to put a derived type into levelList.
    /// </summary>
    class SubLevel : RequireLevel {}

    [Fact]
    public void SubclassInLevelListIsRefusedOnWrite() {
        var info = new RequireInfo { levelList = new List<RequireLevel> { new SubLevel { level = 1 } } };
        Assert.Throws<InvalidOperationException>(() => Save(info));
    }
}
