/*
 * Keys for paper preview images; PAPER_1UP_P is 0, so it is the default value.
 */
namespace CalraTec.V4Driver.Common.Managers
{
    public enum ImagePaperResourcesEnum
    {
        PAPER_1UP_P,
        PAPER_1UP_L,
        PAPER_MARGIN_SHIFT_P_L_L,
        PAPER_MARGIN_SHIFT_L_L_L
    }
}
