/*
 * Requirements per level, then per requirement index; null until assigned.
 */
using System.Collections.Generic;

public class LevelUnlockConditionData {
    public Dictionary<int, Dictionary<int, RequireInfo>> requireLevelList;
}
