/// <summary>
/// Lists four slide directions, numbered 0 to 3 in the order up, down, right, left.
/// </summary>
public enum eSlideDirection
{
    Up = 0,
    Down = 1,
    Right = 2,
    Left = 3,
}
