/*
 * Maps a PaperIMG value to an image file name by using the value's integer as an index into a
 * fixed table. It then rewrites the table's bitmap extension to ".png", so callers get PNG names.
 * A table entry's position, not its marker comment, decides which value it belongs to, so
 * inserting or removing an entry moves every later value onto a different image. Many positions
 * share one name, for example positions 11 and 12 both hold "on.bmp" and positions 184 through 202
 * all hold "blank.bmp", so a name cannot be turned back into a single PaperIMG. A value outside
 * the table is logged, and the method returns the table's first entry instead of throwing.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.Images
{
    /// <summary>
    /// 画像パス戻り値用
    /// </summary>
    internal static class PaperIMGExt
    {
        #region メソッド

        /// <summary>
        /// ファイル名取得用拡張メソッド
        /// </summary>
        public static string GetFileName(this PaperIMG paperIMG)
        {
            // The first table entry is the fallback result. It is assigned before the try so that
            // value is still set if the lookup below fails, and on that path it gets no extension
            // rewrite. FileNames is declared further down, but as a static field initializer it is
            // filled before GetFileName first reads it.
            string value = FileNames[0];
            // The try covers the lookup and both rewrites, but only the array index can throw
            // here. The cast from PaperIMG to int never fails, and every table entry is a non-null
            // literal, so Replace has a string to work on.
            try
            {
                // The enum's underlying integer is the array position: a value whose integer is 1
                // selects "blank.bmp", and one whose integer is 25 selects "6up_p.BMP". A negative
                // integer, or one at or past the array length, throws IndexOutOfRangeException and
                // skips both rewrites. Any new PaperIMG member therefore needs a table entry at
                // exactly its integer position.
                value = FileNames[(int)paperIMG];
                // String.Replace with string arguments is ordinal and case-sensitive, and it
                // rewrites every occurrence, not only a trailing one. Here "blank.bmp" becomes
                // "blank.png" and "2up_p_b.bmp" becomes "2up_p_b.png".
                value = value.Replace(".bmp", ".png");
                // This second pass handles the entries spelled with an uppercase extension,
                // "6up_p.BMP" and "6up_l.BMP", which the lowercase pass leaves unchanged. After
                // it, "6up_p.BMP" becomes "6up_p.png". Running the two passes in the other order
                // gives the same result, because neither replacement creates text the other would
                // match.
                value = value.Replace(".BMP", ".png");
            }
            catch (System.Exception ex)
            {
                // The exception is handed to LogManager.Log and not rethrown. A caller passing an
                // out-of-range value therefore gets the untouched first table entry rather than an
                // error, and has to recognise that result itself if it matters.
                LogManager.Log(ex);
            }

            // The result is either the rewritten table entry or, after a failed lookup, the first
            // entry as stored. It is never null, because every entry is a non-null literal.
            // Strings are immutable, so callers cannot alter the table through the returned value.
            return value;
        }
        #endregion

        #region フィールド

        /// <summary>
        /// ファイル名リスト
        /// できるだけ広範囲でＯＫにする。
        /// </summary>
        private static string[] FileNames = {
           /*     0*/"",   "blank.bmp","ii_up.bmp","ii_up_f.bmp","ii_dn_f.bmp","about.bmp", 
           /*     6*/"coladj_c.bmp","watermark.bmp","coladj_m.bmp","boundbox_h.bmp","printshare.bmp","on.bmp",
           /*    12*/"on.bmp","1up_p.bmp","1up_l.bmp","pamph_p.bmp","pamph_p_r.bmp","pamph_p.bmp",
           /*    18*/"pamph_l.bmp","pamph_l_r.bmp","pamph_l_t.bmp","2up_p.bmp","2up_l.bmp",
           /*    23*/"4up_p.bmp","4up_l.bmp","6up_p.BMP","6up_l.BMP","8up_p.bmp","8up_l.bmp",
           /*    29*/"9up_p.bmp","9up_l.bmp","16up_p.bmp","16up_l.bmp","2up_p_b.bmp","2up_l_b.bmp",
           /*    35*/"4up_p_b.bmp","4up_l_b.bmp","6up_p_b.bmp","6up_l_b.bmp","8up_p_b.bmp","8up_l_b.bmp",
           /*    41*/"9up_p_b.bmp","9up_l_b.bmp","16up_p_b.bmp","16up_l_b.bmp",
           /*    45*/"2up_p_rl.bmp","2up_p_b_rl.bmp",
           /*    47*/"4up_p_dr.bmp","4up_l_dr.bmp",
           /*    49*/"4up_p_b_dr.bmp","4up_l_b_dr.bmp",
           /*    51*/"4up_p_ld.bmp","4up_l_ld.bmp",
           /*    53*/"4up_p_b_ld.bmp","4up_l_b_ld.bmp",
           /*    55*/"4up_p_dl.bmp","4up_l_dl.bmp",
           /*    57*/"4up_p_b_dl.bmp","4up_l_b_dl.bmp",
           /*    59*/"6up_p_dr.bmp","6up_l_b_dr.bmp",
           /*    61*/"6up_l_dr.bmp","6up_p_b_dr.bmp",
           /*    63*/"6up_l_b_ld.bmp","6up_l_ld.bmp",
           /*    65*/"6up_p_b_ld.bmp","6up_p_ld.bmp",
           /*    67*/"6up_p_dl.bmp","6up_l_b_dl.bmp",
           /*    69*/"6up_l_dl.bmp","6up_p_b_dl.bmp",
           /*    71*/"8up_p_dr.bmp","8up_l_b_dr.bmp",
           /*    73*/"8up_l_dr.bmp","8up_p_b_dr.bmp",
           /*    75*/"8up_l_b_ld.bmp","8up_l_ld.bmp",
           /*    77*/"8up_p_b_ld.bmp","8up_p_ld.bmp",
           /*    79*/"8up_p_dl.bmp","8up_l_b_dl.bmp",
           /*    81*/"8up_l_dl.bmp","8up_p_b_dl.bmp",
           /*    83*/"9up_p_dr.bmp","9up_l_b_dr.bmp",
           /*    85*/"9up_l_dr.bmp","9up_p_b_dr.bmp",
           /*    87*/"9up_l_b_ld.bmp","9up_l_ld.bmp",
           /*    89*/"9up_p_b_ld.bmp","9up_p_ld.bmp",
           /*    91*/"9up_p_dl.bmp","9up_l_b_dl.bmp",
           /*    93*/"9up_l_dl.bmp","9up_p_b_dl.bmp",
           /*    95*/"16up_p_dr.bmp","16up_l_b_dr.bmp",
           /*    97*/"16up_l_dr.bmp","16up_p_b_dr.bmp",
           /*    99*/"16up_l_b_ld.bmp","16up_l_ld.bmp",
           /*   101*/"16up_p_b_ld.bmp","16up_p_ld.bmp",
           /*   103*/"16up_p_dl.bmp","16up_l_b_dl.bmp",
           /*   105*/"16up_l_dl.bmp","16up_p_b_dl.bmp",
           /*   107*/"BOUNDBOX_fold.bmp",
           /*   108*/"pf2_h_fold.bmp","pf2_h_i.bmp","pf2_h_o.bmp",
           /*   111*/"pf2_l_fold.bmp","pf2_l_i_l.bmp","pf2_l_i_r.bmp","pf2_l_o_l.bmp","pf2_l_o_r.bmp",
           /*   116*/"pf2_a_fold.bmp","pf2_a_l.bmp","pf2_a_r.bmp",
           /*   119*/"pf2_d_fold.bmp","pf2_d_i_l.bmp","pf2_d_i_r.bmp","pf2_d_o_l.bmp","pf2_d_o_r.bmp",
           /*   124*/"pf2_arrow.bmp",
           /*   125*/"pf2_z_fold.bmp","pf2_z_fold_l.bmp","pf2_z_fold_r.bmp",
           /*   128*/"overlay_p.bmp","overlay_l.bmp",
           /*   130*/"interleave_p.bmp","interleave_l.bmp",
           /*   132*/"copiesstamp_p.bmp","copiesstamp_l.bmp",
           /*   134*/"cstamp.bmp",
           /*   135*/"cstamp_n_ul.bmp","cstamp_n_uc.bmp","cstamp_n_ur.bmp",
           /*   138*/"cstamp_n_ll.bmp","cstamp_n_lc.bmp","cstamp_n_lr.bmp",
           /*   141*/"cstamp_t_ul.bmp","cstamp_t_uc.bmp","cstamp_t_ur.bmp",
           /*   144*/"cstamp_t_ll.bmp","cstamp_t_lc.bmp","cstamp_t_lr.bmp",
           /*   147*/"cstamp_l.bmp",
           /*   148*/"cstamp_n_ul_l.bmp","cstamp_n_uc_l.bmp","cstamp_n_ur_l.bmp",
           /*   151*/"cstamp_n_ll_l.bmp","cstamp_n_lc_l.bmp","cstamp_n_lr_l.bmp",
           /*   154*/"cstamp_t_ul_l.bmp","cstamp_t_uc_l.bmp","cstamp_t_ur_l.bmp",
           /*   157*/"cstamp_t_ll_l.bmp","cstamp_t_lc_l.bmp","cstamp_t_lr_l.bmp",
           /*   160*/"mgn_p_l_s.bmp","mgn_p_l_m.bmp","mgn_p_l_l.bmp",
           /*   163*/"mgn_p_r_s.bmp","mgn_p_r_m.bmp","mgn_p_r_l.bmp",
           /*   166*/"mgn_p_t_s.bmp","mgn_p_t_m.bmp","mgn_p_t_l.bmp",
           /*   169*/"mgn_l_l_s.bmp","mgn_l_l_m.bmp","mgn_l_l_l.bmp",
           /*   172*/"mgn_l_r_s.bmp","mgn_l_r_m.bmp","mgn_l_r_l.bmp",
           /*   175*/"mgn_l_t_s.bmp","mgn_l_t_m.bmp","mgn_l_t_l.bmp",
           /*   178*/"ftp_p.bmp","ftp_l.bmp",
           /*   180*/"zoom_p.bmp","zoom_l.bmp",
           /*   182*/"zoom_c_p.bmp","zoom_c_l.bmp",
      
/* 184*/   "blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp",
         /* 190*/"blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp",
         /* 196*/"blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp","blank.bmp",
         /*   202*/"blank.bmp",

           /*   203*/"1stp_p_l.bmp","1stp_p_r.bmp","1stp_p_l.bmp",
           /*   206*/"1stp_l_l.bmp","1stp_l_r.bmp","1stp_l_l.bmp",
           /*   209*/"2stp_p_l.bmp","2stp_p_r.bmp","2stp_p_t.bmp",
           /*   212*/"2stp_l_l.bmp","2stp_l_r.bmp","2stp_l_t.bmp",
           /*   215*/"1dstp_p_l.bmp","1dstp_p_r.bmp","1dstp_p_l.bmp",
           /*   218*/"1dstp_l_l.bmp","1dstp_l_r.bmp","1dstp_l_l.bmp",
           /*   221*/"1dstp_p_l.bmp","1dstp_p_r.bmp","1dstp_p_l.bmp",
           /*   224*/"1dstp_l_l.bmp","1dstp_l_r.bmp","1dstp_l_l.bmp",
           /*   227*/"stpless_l_p.bmp","stpless_r_p.bmp","stpless_l_p.bmp",
           /*   230*/"stpless_l_l.bmp","stpless_r_l.bmp","stpless_l_l.bmp",
           /*   233*/"pstp_p.bmp","pstp_l.bmp",
           /*   235*/"2hole_p_l.bmp","2hole_p_r.bmp","2hole_p_t.bmp",
           /*   238*/"2hole_l_l.bmp","2hole_l_r.bmp","2hole_l_t.bmp",
           /*   241*/"3hole_p_l.bmp","3hole_p_r.bmp","3hole_p_t.bmp",
           /*   244*/"3hole_l_l.bmp","3hole_l_r.bmp","3hole_l_t.bmp",
           /*   247*/"4hole_p_l.bmp","4hole_p_r.bmp","4hole_p_t.bmp",
           /*   250*/"4hole_l_l.bmp","4hole_l_r.bmp","4hole_l_t.bmp",
           /*   253*/"4holew_p_l.bmp","4holew_p_r.bmp","4holew_p_t.bmp",
           /*   256*/"4holew_l_l.bmp","4holew_l_r.bmp","4holew_l_t.bmp",
           /*   259*/"2hole_p_l.bmp","2hole_p_r.bmp","2hole_p_t.bmp",
           /*   262*/"2hole_l_l.bmp","2hole_l_r.bmp","2hole_l_t.bmp",
           /*   265*/"3hole_p_l.bmp","3hole_p_r.bmp","3hole_p_t.bmp",
           /*   268*/"3hole_l_l.bmp","3hole_l_r.bmp","3hole_l_t.bmp",
           /*   271*/"4hole_p_l.bmp","4hole_p_r.bmp","4hole_p_t.bmp",
           /*   274*/"4hole_l_l.bmp","4hole_l_r.bmp","4hole_l_t.bmp",
           /*   277*/"gbc_p_l.bmp","gbc_p_r.bmp","gbc_p_t.bmp",
           /*   280*/"gbc_l_l.bmp","gbc_l_r.bmp","gbc_l_t.bmp",
           /*   283*/"4holew_p_l.bmp","4holew_p_r.bmp","4holew_p_t.bmp",
           /*   286*/"4holew_l_l.bmp","4holew_l_r.bmp","4holew_l_t.bmp",
           /*   289*/"pass.bmp","nopass.bmp",
           /*   291*/"tab_s_l.bmp","tab_s_r.bmp",
           /*   293*/"tab_p_def.bmp",
           /*   294*/"tab_p_wid.bmp",
           /*   295*/"tab_p_len.bmp",
           /*   296*/"tab_p_1st.bmp",
           /*   297*/"tab_p_int.bmp",
           /*   298*/"pos_2_p.bmp","pos_3_p.bmp","pos_4_p.bmp",
           /*   301*/"pos_4_l.bmp","pos_3_l.bmp","pos_2_l.bmp",
           /*   304*/"boundbox_layout.bmp",

           /*   305*/"lp_r_2_l.bmp","lp_r_4_l.bmp","lp_r_8_l.bmp","lp_r_9_l.bmp","lp_r_16_l.bmp",
           /*   310*/"lp_r_2_p.bmp","lp_r_4_p.bmp","lp_r_8_p.bmp","lp_r_9_p.bmp","lp_r_16_p.bmp",
           /*   315*/"uncollate.bmp",
           /*   316*/"automatic.bmp",
           /*   317*/"color.bmp","blackandwhite.bmp","automatic.bmp","none.bmp",
           /*   321*/"2in1.bmp",
           /*   322*/"4in1.bmp",
           /*   323*/"6in1.bmp",
           /*   324*/"8in1.bmp",
           /*   325*/"9in1.bmp",
           /*   326*/"16in1.bmp",
           /*   327*/"repeat).bmp",
           /*   328*/"repeat).bmp",
           /*   329*/"blank.bmp",
           /*   330*/"repeat).bmp",
           /*   331*/"repeat).bmp",
           /*   332*/"repeat).bmp",

           /*   333*/"none.bmp",
           /*   334*/"longedge.bmp","shortedge.bmp","longedge.bmp","none.bmp",
           /*   338*/"tiled.bmp",
           /*   339*/"fullimage.bmp",
           /*   340*/"upperleft.bmp",
           /*   341*/"center.bmp",
           /*   342*/"blank.bmp",
           /*   343*/"lefttoright.bmp","righttoleft.bmp",
           /*   345*/"toptobottom.bmp",
           /*   346*/"rightanddown.bmp","downandright.bmp",
           /*   348*/"leftanddown.bmp","downandleft.bmp",
           /*   350*/"none.bmp",
           /*   351*/"2x2.bmp","3x3.bmp","4x4.bmp","none.bmp",
           /*   355*/"1staple.bmp","2staples.bmp","1staple.bmp","1staple.bmp","stapleless.bmp",
           /*   360*/"saddle.bmp","saddle.bmp",
           /*   362*/"none.bmp","2holes.bmp","3holes.bmp","4holes.bmp","wide).bmp",
           /*   367*/"gbcpunch.bmp",
           /*   368*/"blank.bmp",
           /*   369*/"holdonly.bmp","holdafterprint.bmp",
           /*   371*/"sampleprint.bmp",
           /*   372*/"blank.bmp",
           /*   373*/"watermark.bmp",
           /*   374*/"imagestamp.bmp",
           /*   375*/"black.bmp","cyan.bmp","yellow.bmp",
           /*   378*/"standard.bmp","graphics.bmp","photo.bmp","cad.bmp","scan.bmp",
           /*   383*/"colorimetric.bmp","custom.bmp","none.bmp","halffold.bmp","halffold.bmp","halffold.bmp","halffold.bmp","halffold.bmp",
           /*   391*/"fold.bmp","accordionfold.bmp","doublefold.bmp","fold.bmp","halffold.bmp",
           /*   396*/"halffold.bmp","none.bmp","halffold.bmp","halffold.bmp","halffold.bmp",
           /*   401*/"halffold.bmp","halffold.bmp","fold.bmp","accordionfold.bmp","doublefold.bmp",
           /*   406*/"fold.bmp","halffold.bmp","halffold.bmp","none.bmp",

           /*   410*/"offsetperset.bmp",
           /*   411*/"none.bmp","offsetperjob.bmp","portrait.bmp","landscape.bmp",
           /*   415*/"rotated).bmp","rotated).bmp",
           /*   417*/"marginshift.bmp","tabshift.bmp","custom.bmp","blank.bmp",
           /*   421*/"loginname.bmp","loginname_password.bmp","usernumber.bmp","singlesignon.bmp",
           /*   425*/"blank.bmp",
           /*   426*/"coverpage.bmp",
           /*   427*/"lastpage.bmp",
           /*   428*/"otherpage.bmp",
           /*   429*/"blank.bmp",
           /*   430*/"sided.bmp","sided.bmp",
           /*   432*/"center.bmp","left.bmp","right.bmp","center.bmp","left.bmp","right.bmp",
           /*   438*/"blank.bmp",
           /*   439*/"overlayname).bmp",
           /*   440*/"none.bmp",
           /*   441*/"rectangle.bmp",
           /*   442*/"circle.bmp",
           /*   443*/"black.bmp","red.bmp","green.bmp","blue.bmp","cyan.bmp","magenta.bmp","yellow.bmp",
           /*   450*/"custom.bmp",
           /*   451*/"blank.bmp",
           /*   452*/"transparency1.bmp","transparency2.bmp",
           /*   454*/"overprinting.bmp",
           /*   455*/"outline.bmp",
           /*   456*/"characterstandout.bmp",
           /*   457*/"backgroundstandout.bmp",
           /*   458*/"magenta.bmp",
           /*   459*/"overlay.bmp",
           /*   460*/"pageinterleave.bmp","oddpage.bmp","evenpage.bmp",
           /*   463*/"numberofsets.bmp","copies_totalsets.bmp",
           /*   465*/"blank.bmp",
           /*   466*/"upperright.bmp","uppercenter.bmp","upperleft.bmp",
           /*   469*/"lowerright.bmp","lowercenter.bmp","lowerleft.bmp",
           /*   472*/"text.bmp","vector.bmp","raster.bmp",
           /*   475*/"red.bmp","yellow.bmp","green.bmp","cyan.bmp","blue.bmp","magenta.bmp",
           /*   481*/"percopies.bmp",
           /*   482*/"beforejob.bmp","afterjob.bmp",
        };
        #endregion
    }
}
