/// <summary>
/// Required character values; an all-zero instance encodes to no bytes.
/// </summary>
public class RequireCharacter {
    public int Class;
    public int species;
    public int level;
}
