namespace UiControls
{
    /// <summary>
    /// App bar edge; Left to Bottom are the shell's ABE_* values, None undocks the window.
    /// </summary>
    public enum ABEdge : int
    {
        Left = 0,
        Top = 1,
        Right = 2,
        Bottom = 3,
        None = 4
    }
}
