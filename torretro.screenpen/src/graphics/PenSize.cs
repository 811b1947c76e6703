namespace torretro.screenpen.graphics
{
    /// <summary>
    /// The line widths in pixels. The toolbar's size labels carry these values in their tags.
    /// </summary>
    public enum PenSize
    {
        SIZE1 = 2,
        SIZE2 = 5,
        SIZE3 = 10,
        SIZE4 = 15,
        SIZE5 = 20
    }
}
