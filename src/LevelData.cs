/*
 * An int-to-int level map, created empty so it starts non-null.
 */
using System.Collections.Generic;

public class LevelData {
	public Dictionary<int, int> list = new Dictionary<int, int>();
}
