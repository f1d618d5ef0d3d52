/*
 * One requirement: levels, items, a character and a flag.
 */
using System.Collections.Generic;

public class RequireInfo {
    public List<RequireLevel> levelList;
    public List<RequireItem> itemList;
    public RequireCharacter character;
    public bool levelORlevel;
}
