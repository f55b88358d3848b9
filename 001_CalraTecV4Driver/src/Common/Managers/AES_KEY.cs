namespace CalraTec.V4Driver.Common.Managers
{

    /// <summary>
    /// AES鍵データクラス
    /// </summary>
    /// <remarks>
    /// サンプル C\#.NET(SSL) (NI-CAT20141120-001)
    /// AES_KEY.h
    /// </remarks>
    public class AES_KEY
    {
        /// <remarks>サンプル ALGORTHM_TABLE_LEN</remarks>
        public AES_KEY()
        {
            // Sized for the largest case: 4 words for each of at most 15 round keys gives 60,
            // which also covers the 44 and 52 word schedules.
            int ALGORTHM_TABLE_LEN = 4 * 15;  //AES128:44, AES192:52, AES256:60
            rd_key = new uint[ALGORTHM_TABLE_LEN];
            for (int i = 0; i < ALGORTHM_TABLE_LEN; i++)
            {
                rd_key[i] = 0x00000000;
            }

            // Zero rounds means no key schedule has been filled in yet.
            rounds = 0;
        }

        public uint[] rd_key;
        public int rounds;
    }
}
