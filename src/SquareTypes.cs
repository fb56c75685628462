/// <summary>
/// What a square of the Connect mini game's board holds, as SquareBlocks pairs a block and an
/// obstacle; only the type is used, so the values are the plainest set.
/// </summary>
public enum SquareTypes
{
	NONE,
	BLOCK,
	OBSTACLE
}
