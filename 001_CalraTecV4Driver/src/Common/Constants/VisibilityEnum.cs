/*
 * Two visibility states, Visible or Collapsed; Visible is the zero default.
 */
namespace CalraTec.V4Driver.Common.Constants
{
    public enum VisibilityEnum
    {
        Visible,
        Collapsed
    }
}
