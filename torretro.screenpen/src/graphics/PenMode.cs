namespace torretro.screenpen.graphics
{
    /// <summary>
    /// A solid pen, or a marker that is ANDed into the screen. lblSolid's tag is 1, lblTransparent's 2.
    /// </summary>
    public enum PenMode
    {
        PEN = 1,
        MARKER = 2
    }
}
