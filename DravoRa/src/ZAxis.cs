/*
 * Declares a three-value enumeration in the DravoRa namespace.
 */
namespace DravoRa
{
    /// <summary>
    /// Members get default values: red 0, blue 1, green 2.
    /// </summary>
    public enum ZAxis { red, blue, green };
}
