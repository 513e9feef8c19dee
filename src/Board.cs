/// <summary>
/// Holds a map-type enumeration, which has no members here.
/// </summary>
public class Board{
	public enum MapType{
	}
}
