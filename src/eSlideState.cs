/// <summary>
/// Lists four slide states, numbered 0 to 3 in the order closed, closing, opening, open.
/// </summary>
public enum eSlideState
{
    Closed = 0,
    Closing = 1,
    Opening = 2,
    Open = 3,
}
