/*
 * Holds one saved watermark setting as 29 string fields, parsed from and written back to a single
 * comma-separated line. Set splits a line and fills every field only when it has exactly 29 parts.
 * Update replaces six fields and then calls JoinProperties, which rebuilds OriginalString from all
 * fields in the same order Set reads them. Clone round-trips through OriginalString, so it
 * reflects the fields as of the last Set or JoinProperties. Values stay strings throughout; no
 * field is parsed or range-checked here.
 */
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Base;
using System;
using System.Linq;

namespace CalraTec.V4Driver.Common.Models
{
    internal class WatermarkFavoriteData : ModelBase
    {

        #region Fields
        /// <summary>
        /// Must equal the number of fields read in Set and joined in JoinProperties; adding a field
        /// means changing both of those, plus Dispose.
        /// </summary>
        private static readonly int PROPERTY_COUNT = 29;
        /// <summary>
        /// The same separator is used for parsing and joining, with no escaping, so a value that
        /// itself contains a comma changes the part count.
        /// </summary>
        private static readonly string SPLIT_CHAR = ",";
        #endregion

        #region Members
        /// <summary>
        /// The comma-separated line this object was last parsed from or joined into; it is null
        /// until Set succeeds or JoinProperties runs.
        /// </summary>
        private string _OriginalString = null;
        private string _DecCircle = null;
        private string _DecSquare = null;
        private string _FirstPageOnly = null;
        private string _Transparent = null;
        private string _Outline = null;
        private string _ColorRefRed = null;
        private string _ColorRefGreen = null;
        private string _ColorRefBlue = null;
        private string _ColorGrayScale = null;
        private string _PositionX = null;
        private string _PositionY = null;
        private string _Size = null;
        private string _Angle = null;
        private string _BorderSize = null;
        private string _LGCFONT_Height = null;
        private string _LGCFONT_Width = null;
        private string _LGCFONT_Escapement = null;
        private string _LGCFONT_Orientation = null;
        private string _LGCFONT_Weight = null;
        private string _LGCFONT_Italic = null;
        private string _LGCFONT_Underline = null;
        private string _LGCFONT_StrikeOut = null;
        private string _LGCFONT_CharSet = null;
        private string _LGCFONT_OutPrecision = null;
        private string _LGCFONT_ClipPrecision = null;
        private string _LGCFONT_Quality = null;
        private string _LGCFONT_PitchAndFamily = null;
        private string _LGCFONT_FaceName = null;
        private string _Label = null;
        #endregion

        #region Properties
        /// <summary>
        /// Fields are read-only from outside and change only through Set, Update and Dispose.
        /// </summary>
        public string OriginalString { get => _OriginalString; }
        public string DecCircle { get => _DecCircle; }
        public string DecSquare { get => _DecSquare; }
        public string FirstPageOnly { get => _FirstPageOnly; }
        public string Transparent { get => _Transparent; }
        public string Outline { get => _Outline; }
        public string ColorRefRed { get => _ColorRefRed; }
        public string ColorRefGreen { get => _ColorRefGreen; }
        public string ColorRefBlue { get => _ColorRefBlue; }
        public string ColorGrayScale { get => _ColorGrayScale; }
        public string PositionX { get => _PositionX; }
        public string PositionY { get => _PositionY; }
        public string Size { get => _Size; }
        public string Angle { get => _Angle; }
        public string BorderSize { get => _BorderSize; }
        public string LGCFONT_Height { get => _LGCFONT_Height; }
        public string LGCFONT_Width { get => _LGCFONT_Width; }
        public string LGCFONT_Escapement { get => _LGCFONT_Escapement; }
        public string LGCFONT_Orientation { get => _LGCFONT_Orientation; }
        public string LGCFONT_Weight { get => _LGCFONT_Weight; }
        public string LGCFONT_Italic { get => _LGCFONT_Italic; }
        public string LGCFONT_Underline { get => _LGCFONT_Underline; }
        public string LGCFONT_StrikeOut { get => _LGCFONT_StrikeOut; }
        public string LGCFONT_CharSet { get => _LGCFONT_CharSet; }
        public string LGCFONT_OutPrecision { get => _LGCFONT_OutPrecision; }
        public string LGCFONT_ClipPrecision { get => _LGCFONT_ClipPrecision; }
        public string LGCFONT_Quality { get => _LGCFONT_Quality; }
        public string LGCFONT_PitchAndFamily { get => _LGCFONT_PitchAndFamily; }
        public string LGCFONT_FaceName { get => _LGCFONT_FaceName; }
        public string Label { get => _Label; }
        #endregion

        #region Constructor
        public WatermarkFavoriteData() { }
        ~WatermarkFavoriteData() { this.Dispose(); }
        #endregion

        #region Methods
        /// <summary>
        /// Returns false and leaves every field unchanged for a null, empty or whitespace string,
        /// or for a wrong part count.
        /// </summary>
        public bool Set(string str)
        {
            bool ret = false;
            if (!string.IsNullOrWhiteSpace(str))
            {
                // Empty parts count, so a line of 28 commas and nothing else gives 29 empty fields
                // and is accepted, while 27 or 29 commas give 28 or 30 parts and are rejected.
                string[] texts = str.Split(SPLIT_CHAR);
                if (texts.Length == PROPERTY_COUNT)
                {
                    // Indexes 0 to 28 follow the order used by JoinProperties, so Set followed by
                    // JoinProperties reproduces the same line; e.g. a line starting 1,0, parses to
                    // DecCircle 1 and DecSquare 0.
                    _OriginalString = str;
                    _DecCircle = texts[0];
                    _DecSquare = texts[1];
                    _FirstPageOnly = texts[2];
                    _Transparent = texts[3];
                    _Outline = texts[4];
                    _ColorRefRed = texts[5];
                    _ColorRefGreen = texts[6];
                    _ColorRefBlue = texts[7];
                    _ColorGrayScale = texts[8];
                    _PositionX = texts[9];
                    _PositionY = texts[10];
                    _Size = texts[11];
                    _Angle = texts[12];
                    _BorderSize = texts[13];
                    _LGCFONT_Height = texts[14];
                    _LGCFONT_Width = texts[15];
                    _LGCFONT_Escapement = texts[16];
                    _LGCFONT_Orientation = texts[17];
                    _LGCFONT_Weight = texts[18];
                    _LGCFONT_Italic = texts[19];
                    _LGCFONT_Underline = texts[20];
                    _LGCFONT_StrikeOut = texts[21];
                    _LGCFONT_CharSet = texts[22];
                    _LGCFONT_OutPrecision = texts[23];
                    _LGCFONT_ClipPrecision = texts[24];
                    _LGCFONT_Quality = texts[25];
                    _LGCFONT_PitchAndFamily = texts[26];
                    _LGCFONT_FaceName = texts[27];
                    _Label = texts[28];
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Changes only six fields and leaves the other 23 as last set; returns true only when the
        /// six were stored and the line was rebuilt, and any exception is logged and returned as
        /// false.
        /// </summary>
        public bool Update(string firstPageOnly, string angle, string size, string positionX, string positionY, string label)
        {
            bool ret = false;
            try
            {
                // Only the first five arguments are checked, and label is stored as given; a null
                // label becomes an empty last part when joined. If the check fails, nothing is
                // changed and false is returned.
                if (StringExt.IsNotNullOrWhiteSpace(firstPageOnly, angle, size, positionX, positionY))
                {
                    _FirstPageOnly = firstPageOnly;
                    _Angle = angle;
                    _Size = size;
                    _PositionX = positionX;
                    _PositionY = positionY;
                    _Label = label;
                    // Rebuilding here keeps OriginalString, and so Clone, in step with the updated
                    // fields.
                    if (JoinProperties())
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
            return ret;
        }

        public bool JoinProperties()
        {
            bool ret = false;
            // Cleared first so that OriginalString is empty rather than stale if the join were to
            // throw.
            _OriginalString = string.Empty;
            try
            {
                // string.Join writes null fields as empty text, so an object that was never Set
                // joins to 28 commas, which Set would read back as 29 empty fields.
                _OriginalString = string.Join(SPLIT_CHAR,
                    _DecCircle, _DecSquare,
                    _FirstPageOnly, _Transparent,
                    _Outline, _ColorRefRed,
                    _ColorRefGreen, _ColorRefBlue,
                    _ColorGrayScale, _PositionX,
                    _PositionY, _Size,
                    _Angle, _BorderSize,
                    _LGCFONT_Height, _LGCFONT_Width,
                    _LGCFONT_Escapement, _LGCFONT_Orientation,
                    _LGCFONT_Weight, _LGCFONT_Italic,
                    _LGCFONT_Underline, _LGCFONT_StrikeOut,
                    _LGCFONT_CharSet, _LGCFONT_OutPrecision,
                    _LGCFONT_ClipPrecision, _LGCFONT_Quality,
                    _LGCFONT_PitchAndFamily, _LGCFONT_FaceName,
                    _Label);
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }
            return ret;
        }

        public WatermarkFavoriteData Clone()
        {
            WatermarkFavoriteData ret = new WatermarkFavoriteData();
            // The copy is rebuilt by parsing OriginalString; if that is null or lacks 29 parts,
            // Set fails and the copy keeps all fields null.
            string str = this.OriginalString;
            ret.Set(str);
            return ret;
        }
        #endregion

        #region Override
        public override void Dispose()
        {
            // Base cleanup runs first, then each of the parsed fields is set to null.
            base.Dispose();
            _DecCircle = null;
            _DecSquare = null;
            _FirstPageOnly = null;
            _Transparent = null;
            _Outline = null;
            _ColorRefRed = null;
            _ColorRefGreen = null;
            _ColorRefBlue = null;
            _ColorGrayScale = null;
            _PositionX = null;
            _PositionY = null;
            _Size = null;
            _Angle = null;
            _BorderSize = null;
            _LGCFONT_Height = null;
            _LGCFONT_Width = null;
            _LGCFONT_Escapement = null;
            _LGCFONT_Orientation = null;
            _LGCFONT_Weight = null;
            _LGCFONT_Italic = null;
            _LGCFONT_Underline = null;
            _LGCFONT_StrikeOut = null;
            _LGCFONT_CharSet = null;
            _LGCFONT_OutPrecision = null;
            _LGCFONT_ClipPrecision = null;
            _LGCFONT_Quality = null;
            _LGCFONT_PitchAndFamily = null;
            _LGCFONT_FaceName = null;
            _Label = null;
        }
        #endregion
    }
}
