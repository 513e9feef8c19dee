public class PlayerInfo{
	// The pawn colours, valued as RGB
	public enum PlayerColor{
		Red=0xFF0000, Green=0x00FF00, Blue=0x0000FF, Yellow=0xFFFF00
	}
}
