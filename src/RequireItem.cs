/// <summary>
/// Required item code and count; zeros encode to no bytes.
/// </summary>
public class RequireItem {
    public int code;
    public int number;
}
