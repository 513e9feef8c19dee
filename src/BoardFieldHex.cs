/// <summary>
/// An empty type, which ConnectionToBuild uses for its cities.
/// </summary>
public class BoardFieldHex{
}
