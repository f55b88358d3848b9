/*
 * Image resource keys; NONE is 0, so a default value means no image.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    public enum ImageResourcesEnum
    {
        NONE,
        ABOUT
    }
}
