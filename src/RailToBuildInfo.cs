/// <summary>
/// An empty type; ConnectionToBuild holds lists of it as rails.
/// </summary>
public class RailToBuildInfo{
}
