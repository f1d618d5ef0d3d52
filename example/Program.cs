/*
 * Runs two round trips through a MemoryStream. In each, one serializer instance writes the value,
 * the stream is rewound, and the result is read back as object and cast. LevelSerializer handles
 * the flat level map, and LevelSerializerEditor handles the nested unlock requirements.
 */
using System;
using System.Collections.Generic;
using System.IO;

// Saves one LevelData and one LevelUnlockConditionData to memory, loads each back with the same
// model and prints what was read.
var levels = new LevelData();
levels.list.Add(1, 3);
levels.list.Add(2, 5);
var levelModel = new LevelSerializer();
var stream = new MemoryStream();
levelModel.Serialize(stream, levels);
// Writing leaves Position at the end, so without this rewind the read would start after all the
// data.
stream.Position = 0;
// Deserialize returns object, hence the cast; null means there is no existing instance to fill.
var levelsRead = (LevelData)levelModel.Deserialize(stream, null, typeof(LevelData));
Console.WriteLine("LevelData:");
foreach (var entry in levelsRead.list)
    Console.WriteLine($"  level {entry.Key} = {entry.Value}");

// Every field gets a non-zero or true value, because the tests show that zero and false fields are
// not written at all.
var unlock = new LevelUnlockConditionData {
    requireLevelList = new Dictionary<int, Dictionary<int, RequireInfo>> {
        [2] = new Dictionary<int, RequireInfo> {
            [0] = new RequireInfo {
                levelList = new List<RequireLevel> { new RequireLevel { level = 1, score = 100 } },
                itemList = new List<RequireItem> { new RequireItem { code = 7, number = 2 } },
                character = new RequireCharacter { Class = 1, species = 4, level = 10 },
                levelORlevel = true
            }
        }
    }
};
var unlockModel = new LevelSerializerEditor();
// A fresh stream, so the second read does not see the level bytes.
stream = new MemoryStream();
unlockModel.Serialize(stream, unlock);
stream.Position = 0;
var unlockRead = (LevelUnlockConditionData)unlockModel.Deserialize(stream, null, typeof(LevelUnlockConditionData));
Console.WriteLine("LevelUnlockConditionData:");
foreach (var level in unlockRead.requireLevelList)
    foreach (var info in level.Value) {
        var i = info.Value;
        Console.WriteLine($"  level {level.Key}, requirement {info.Key}: levelORlevel={i.levelORlevel}");
        foreach (var l in i.levelList)
            Console.WriteLine($"    level {l.level} with score {l.score}");
        foreach (var item in i.itemList)
            Console.WriteLine($"    item {item.code} x{item.number}");
        Console.WriteLine($"    character class {i.character.Class}, species {i.character.species}, level {i.character.level}");
    }
