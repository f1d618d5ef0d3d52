/// <summary>
/// Required level and score; an all-zero instance encodes to nothing.
/// </summary>
public class RequireLevel {
    public int level;
    public int score;
}
