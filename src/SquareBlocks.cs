/// <summary>
/// Holds the block type and obstacle type of one square.
/// </summary>
public class SquareBlocks
{
	public SquareTypes block;
	public SquareTypes obstacle;
}
