/*
 * Describes a framework version as a stage, four version numbers and a revision that may be shown
 * as a letter, and renders it as text or as a row of bitmap glyphs. The numbers come either from
 * an assembly's version or from a string decoded by Utility.FromVersionNum. Int32Version
 * re-encodes them through Utility.ToVersionNum, and the equality, hash and ordering members
 * compare only that number. For drawing, BuildVersion turns a VersionFormat into a list of
 * VersionImages glyph descriptors. DrawVersion paints that list after a version prefix and stage
 * image, and LengthOfVersion measures it with the same advance arithmetic, both working on
 * disposable copies of shared static bitmaps.
 */
namespace Genesis
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Drawing;

    /// <summary>
    /// The instance fields are set only by the constructors, so stage, numbers and revision type
    /// stay fixed for the life of an instance.
    /// </summary>
    public sealed class AdvanceVersion
    {
        /// <summary>
        /// Stage names indexed by m_VersionStage; index 0 is the empty name used when no stage
        /// applies, and the seven entries line up with StageImages.
        /// </summary>
        private static string[] m_VersionStages = new string[] { "", "Pre-Alpha", "Alpha", "Pre-Beta", "Beta", "RC", "Final" };
        /// <summary>
        /// Revision letters; a revision index r from 0 to 25 is shown as the r-th letter, so 0
        /// gives a and 25 gives z.
        /// </summary>
        private static string[] m_RevisionLetters = new string[] { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z" };
        /// <summary>
        /// Index into m_VersionStages and StageImages; values outside 0 to 6 make VersionStage
        /// throw IndexOutOfRangeException, and so do the drawing and measuring methods for any
        /// nonzero out-of-range value.
        /// </summary>
        private int m_VersionStage;
        private Version m_Version;
        /// <summary>
        /// Unknown and None mean a numeric revision, Auto derives a letter from the numeric
        /// revision, and any other value holds its own letter index plus one.
        /// </summary>
        private RevisionType m_Revision;

        /// <summary>
        /// One glyph in BuildVersion's output: a bitmap plus flags that DrawVersion uses to place
        /// it, lowering period glyphs and adding a pixel of space before letter glyphs.
        /// </summary>
        private class VersionImages
        {
            /// <summary>
            /// Refers to one of the shared static resource bitmaps, so DrawVersion and
            /// LengthOfVersion work on copies of it and never dispose this one.
            /// </summary>
            private Bitmap x_Image;
            private bool x_Period;
            private bool x_Alphabetic;

            /// <summary>
            /// gets the bitmap image
            /// </summary>
            public Bitmap Image
            {
                get { return x_Image; }
            }

            /// <summary>
            /// gets whether the image has a period with it
            /// </summary>
            public bool Period
            {
                get { return x_Period; }
            }

            /// <summary>
            /// gets whether the image is a letter
            /// </summary>
            public bool Alphabetic
            {
                get { return x_Alphabetic; }
            }

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="img"></param>
            /// <param name="period"></param>
            /// <param name="alphabetic"></param>
            public VersionImages(Bitmap img, bool period, bool alphabetic)
            {
                x_Image = img;
                x_Period = period;
                x_Alphabetic = alphabetic;
            }

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="img"></param>
            /// <param name="period"></param>
            public VersionImages(Bitmap img, bool period)
            {
                x_Image = img;
                x_Period = period;
                x_Alphabetic = false;
            }

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="img"></param>
            public VersionImages(Bitmap img)
            {
                x_Image = img;
                x_Period = false;
                x_Alphabetic = false;
            }
        }

        /// <summary>
        /// types of version formats that can be created
        /// </summary>
        [Flags]
        public enum VersionFormat : byte
        {
            /// <summary>
            /// 1.0.0.0
            /// </summary>
            Major = 0x01,

            /// <summary>
            /// 0.1.0.0
            /// </summary>
            Minor = 0x02,

            /// <summary>
            /// 0.0.1.0
            /// </summary>
            Build = 0x04,

            /// <summary>
            /// 0.0.0.1
            /// </summary>
            Revision = 0x08,

            /// <summary>
            /// 1.0.0.1
            /// </summary>
            MajorRevision = Major | Revision,

            /// <summary>
            /// 1.1.0.1
            /// </summary>
            MajorMinorRevision = Major | Minor | Revision,

            /// <summary>
            /// 1.1.0.0
            /// </summary>
            MajorMinor = Major | Minor,

            /// <summary>
            /// 1.1.1.0
            /// </summary>
            MajorMinorBuild = Major | Minor | Build,

            /// <summary>
            /// 1.1.1.1
            /// </summary>
            Full = Major | Minor | Build | Revision

        };
        /// <summary>
        /// The glyph bitmaps are loaded from the resources once for the type and shared by all
        /// instances; drawing and measuring only dispose copies, which keeps these usable for later
        /// calls.
        /// </summary>
        private static Bitmap PeriodImage = Genesis.Data.Properties.Resources.PERIOD;
        private static Bitmap VersionImage = Genesis.Data.Properties.Resources.VERSION;
        /// <summary>
        /// Indexed by stage number like m_VersionStages; entry 0 is null, and the drawing and
        /// measuring code checks for it so stage 0 adds no stage image.
        /// </summary>
        private static Bitmap[] StageImages = new Bitmap[7]
        {
            null,
            Genesis.Data.Properties.Resources.PRE_ALPHA,
            Genesis.Data.Properties.Resources.ALPHA,
            Genesis.Data.Properties.Resources.PRE_BETA, 
            Genesis.Data.Properties.Resources.BETA, 
            Genesis.Data.Properties.Resources.RC, 
            Genesis.Data.Properties.Resources.FINAL
        };
        /// <summary>
        /// Indexed by decimal digit value, so BuildVersion maps the digit character 7 to entry 7.
        /// </summary>
        private static Bitmap[] NumericImages = new Bitmap[10]
        {
            Genesis.Data.Properties.Resources.ZERO, 
            Genesis.Data.Properties.Resources.ONE, 
            Genesis.Data.Properties.Resources.TWO, 
            Genesis.Data.Properties.Resources.THREE, 
            Genesis.Data.Properties.Resources.FOUR, 
            Genesis.Data.Properties.Resources.FIVE, 
            Genesis.Data.Properties.Resources.SIX, 
            Genesis.Data.Properties.Resources.SEVEN, 
            Genesis.Data.Properties.Resources.EIGHT, 
            Genesis.Data.Properties.Resources.NINE
        };
        /// <summary>
        /// Letter images are indexed the same way as m_RevisionLetters, 0 for "a".
        /// </summary>
        private static Bitmap[] AlphabeticImages = new Bitmap[26]
        {
            Genesis.Data.Properties.Resources.L_A, 
            Genesis.Data.Properties.Resources.L_B, 
            Genesis.Data.Properties.Resources.L_C, 
            Genesis.Data.Properties.Resources.L_D, 
            Genesis.Data.Properties.Resources.L_E, 
            Genesis.Data.Properties.Resources.L_F, 
            Genesis.Data.Properties.Resources.L_G, 
            Genesis.Data.Properties.Resources.L_H, 
            Genesis.Data.Properties.Resources.L_I, 
            Genesis.Data.Properties.Resources.L_J, 
            Genesis.Data.Properties.Resources.L_K, 
            Genesis.Data.Properties.Resources.L_L, 
            Genesis.Data.Properties.Resources.L_M, 
            Genesis.Data.Properties.Resources.L_N, 
            Genesis.Data.Properties.Resources.L_O, 
            Genesis.Data.Properties.Resources.L_P, 
            Genesis.Data.Properties.Resources.L_Q, 
            Genesis.Data.Properties.Resources.L_R, 
            Genesis.Data.Properties.Resources.L_S, 
            Genesis.Data.Properties.Resources.L_T, 
            Genesis.Data.Properties.Resources.L_U, 
            Genesis.Data.Properties.Resources.L_V, 
            Genesis.Data.Properties.Resources.L_W, 
            Genesis.Data.Properties.Resources.L_X, 
            Genesis.Data.Properties.Resources.L_Y, 
            Genesis.Data.Properties.Resources.L_Z
        };

        /// <summary>
        /// gets the version stages that are running for the genesis framework
        /// </summary>
        public string[] VersionStages
        {
            // Returns the shared static array itself, so an element written through it changes the
            // stage names seen by every instance.
            get { return m_VersionStages; }
        }

        /// <summary>
        /// gets whether the stage is development
        /// </summary>
        public bool IsDevelopment
        {
            // True only for stages 1 to 4, Pre-Alpha through Beta; the empty stage 0, RC and Final
            // are not development.
            get { return m_VersionStage != 0 && m_VersionStage != 5 && m_VersionStage != 6; }
        }

        /// <summary>
        /// gets whether the version uses alphabetic revisions
        /// </summary>
        public bool UseAlphabeticRevision
        {
            // Unknown and None both mean a numeric revision; every other value selects a letter,
            // and Revision, RevisionType, the text properties and BuildVersion all branch on this.
            get { return m_Revision != RevisionType.Unknown && m_Revision != RevisionType.None; }
        }

        /// <summary>
        /// gets the version stage name
        /// </summary>
        public string VersionStage
        {
            get { return m_VersionStages[m_VersionStage]; }
        }

        /// <summary>
        /// gets the revision number
        /// </summary>
        public int Revision
        {
            get
            {
                // With a numeric revision the number from the assembly or decoded string is
                // returned unchanged.
                if (UseAlphabeticRevision)
                {
                    // Auto wraps the numeric revision onto the 26 letters, so 27 gives 1, shown as
                    // b; an explicit type stores the letter index plus one, so one is subtracted.
                    if (m_Revision == RevisionType.Auto)
                        return m_Version.Revision % m_RevisionLetters.Length;
                    else
                        return (int)m_Revision - 1;
                }
                else
                    return m_Version.Revision;
            }
        }

        /// <summary>
        /// gets the revision type
        /// </summary>
        public RevisionType RevisionType
        {
            // Folds Unknown into None, so callers see None for any numeric revision.
            get
            {
                if (UseAlphabeticRevision)
                    return m_Revision;
                else
                    return RevisionType.None;
            }
        }

        /// <summary>
        /// gets the build number
        /// </summary>
        public int Build
        {
            get { return m_Version.Build; }
        }

        /// <summary>
        /// gets the minor number
        /// </summary>
        public int Minor
        {
            get { return m_Version.Minor; }
        }

        /// <summary>
        /// gets the major number
        /// </summary>
        public int Major
        {
            get { return m_Version.Major; }
        }

        /// <summary>
        /// gets the full version of the framework
        /// </summary>
        public string FullVersion
        {
            get
            {
                string version;
                // A letter revision follows the build with no separator, as in 1.2.3b, while a
                // numeric one is a fourth dotted part, as in 1.2.3.4.
                if (UseAlphabeticRevision)
                    version = string.Format("{0}.{1}.{2}{3}", Major, Minor, Build, m_RevisionLetters[Revision]);
                else
                    version = string.Format("{0}.{1}.{2}.{3}", Major, Minor, Build, Revision);
                return version;
            }
        }

        /// <summary>
        /// gets the revision in alphabetic form
        /// </summary>
        public string AlphabeticRevision
        {
            get
            {
                // Returns an empty string for a numeric revision.
                if (UseAlphabeticRevision)
                    return m_RevisionLetters[Revision];
                else
                    return "";
            }
        }

        /// <summary>
        /// gets the full version of the framework
        /// </summary>
        public string FullVersionInfo
        {
            get
            {
                string version;
                // Same text as FullVersion with the stage name and a space in front, as in Beta
                // 1.2.3b; for stage 0 the name is empty and only the space remains in front.
                if (UseAlphabeticRevision)
                    version = string.Format("{4} {0}.{1}.{2}{3}", Major, Minor, Build, m_RevisionLetters[Revision], VersionStage);
                else
                    version = string.Format("{4} {0}.{1}.{2}.{3}", Major, Minor, Build, Revision, VersionStage);
                return version;
            }
        }

        /// <summary>
        /// gets the number representation of this version
        /// </summary>
        public int Int32Version
        {
            // Encodes the stage and the four numbers through Utility.ToVersionNum; Revision here
            // is the derived value, so with Auto the numeric revisions 1 and 27 give the same
            // number.
            get { return Utility.ToVersionNum(m_VersionStage, Major, Minor, Build, Revision); }
        }

        /// <summary>
        /// gets the version
        /// </summary>
        public Version Version
        {
            get { return m_Version; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="version"></param>
        public AdvanceVersion(string version)
        {
            // The decoded bytes are read as stage, major, minor, build and revision in that order,
            // so the array needs at least five elements.
            byte[] v = Utility.FromVersionNum(version);

            m_VersionStage = v[0];
            // Stores the revision byte plus one as the RevisionType, which the Revision getter
            // undoes by subtracting one when the value selects a letter; the same byte also
            // becomes the numeric revision below.
            m_Revision = (RevisionType)(v[4] + 1);
            m_Version = new Version(v[1], v[2], v[3], v[4]);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="versionStage"></param>
        /// <param name="type"></param>
        public AdvanceVersion(Assembly assembly, int versionStage, RevisionType type)
        {
            // versionStage is kept as given and used later as an index into the stage tables, with
            // no range check here.
            m_VersionStage = versionStage;
            m_Revision = type;
            // The numbers come from the assembly's own version; type only decides how its revision
            // part is shown.
            m_Version = assembly.GetName().Version;
        }

        /// <summary>
        /// Widens Int32Version to long; a null reference throws NullReferenceException here.
        /// </summary>
        public static implicit operator long(AdvanceVersion a)
        {
            return a.Int32Version;
        }

        /// <summary>
        /// Returns the distance DrawVersion moves x for the same format: the prefix advance, the
        /// stage advance and each glyph's advance, with the same constants. Example with assumed
        /// widths: a 40 pixel prefix, no stage and glyphs 1, period, 2 of widths 14, 12 and 14 give
        /// 36 + 6 + 4 + 6 = 52.
        /// </summary>
        internal int LengthOfVersion(VersionFormat format)
        {
            List<VersionImages> images = BuildVersion(format);
            int ret = 0;

            int strlen = 0;
            for (int i = 0; i < images.Count; i++)
            {
                // Only the width is read; the copy is disposed at the end of each pass, leaving
                // the shared glyph bitmap untouched.
                Bitmap img = new Bitmap(images[i].Image);
                if (images[i].Alphabetic)
                    strlen++;
                // Each glyph advances by its width minus 8, and a letter glyph by one more,
                // matching the x updates in DrawVersion.
                strlen += img.Width - 10 + 2;
                img.Dispose();
            }
            ret = strlen;
            // Stage 0 has a null image and adds nothing; other stages add their width minus 10.
            if (m_VersionStage != 0 && StageImages[m_VersionStage] != null)
            {
                ret += StageImages[m_VersionStage].Width - 10;
            }
            return VersionImage.Width - 4 + ret;
        }

        /// <summary>
        /// Paints the prefix image at (x, y), then the stage image, then the glyphs from
        /// BuildVersion left to right onto g. x is advanced before each glyph is drawn, so each
        /// glyph starts one advance past the previous position; glyphs sit one pixel below y, and
        /// periods two more.
        /// </summary>
        public void DrawVersion(int x, int y, int Bottom, Graphics g, VersionFormat format, bool reverse)
        {
            List<VersionImages> images = BuildVersion(format);
            // Copies of the shared static bitmaps are drawn and disposed, so the statics stay
            // usable for the next call.
            Bitmap img = new Bitmap(VersionImage);
            
            g.DrawImage(img, new Point(x, y));
            x += img.Width - 4;

            img.Dispose();
            if (m_VersionStage != 0 && StageImages[m_VersionStage] != null)
            {
                Bitmap stage = new Bitmap(StageImages[m_VersionStage]);
                
                g.DrawImage(stage, new Point(x, y));
                x += stage.Width - 10;
                stage.Dispose();
            }

            int oldy = y;
            for (int i = 0; i < images.Count; i++)
            {
                // y is reset on every pass so the period offset applies only to the period glyph
                // and does not add up across glyphs.
                y = oldy;
                Bitmap numeric = new Bitmap(images[i].Image);
                if (images[i].Period)
                    y += 2;
                if (images[i].Alphabetic)
                    x++;
                x += numeric.Width - 10 + 2;


                g.DrawImage(numeric, x, y + 1);

                numeric.Dispose();
            }
        }

        public Version GetGVersion(string version, out string versionstage)
        {
            // Only the final character is taken as the revision. If it is a digit, the version is
            // parsed as it is.
            string revision = version.Substring(version.Length - 1);
            // Letters are compared case-sensitively against a to z, so an uppercase final letter
            // stays as it is and the Version constructor then throws on it.
            for (int i = 0; i < m_RevisionLetters.Length; i++)
            {
                if (revision.Equals(m_RevisionLetters[i]))
                {
                    revision = i.ToString();
                    break;
                }
            }
            // Keeps only the first character as the stage text.
            versionstage = version.Remove(1, version.Length - 1);
            // For a final letter, the letter is swapped for a dotted fourth part holding its
            // index.
            if (!char.IsDigit(version, version.Length - 1))
                version = version.Remove(version.Length - 1) + "." + revision;
            // Removes the stage character and the separator that follows it.
            version = version.Remove(0, 2);
            return new Version(version);
        }

        /// <summary>
        /// Turns the version into glyph descriptors for one exact VersionFormat value; numbers are
        /// split into decimal digits through their string form, periods separate the parts, and a
        /// letter revision replaces the period and digits of the revision. A flag combination with
        /// no case here, such as Minor with Build, gives an empty list.
        /// </summary>
        private List<VersionImages> BuildVersion(VersionFormat format)
        {
            List<VersionImages> ret = new List<VersionImages>();
            int length = 0;
            
            switch (format)
            {
                case VersionFormat.Full:
                    // Digits are taken from the number's text, so a major of 12 adds the glyphs
                    // for 1 then 2.
                    for (int i = 0; i < ("" + Major).Length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));

                    for (int i = 0; i < ("" + Minor).Length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Minor)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));

                    for (int i = 0; i < ("" + Build).Length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Build)[i])]));

                    // A letter revision is one glyph straight after the build, as in 1.2.3b; a
                    // numeric one gets a period and then its digits.
                    if (UseAlphabeticRevision)
                        ret.Add(new VersionImages(AlphabeticImages[Revision], false, true));
                    else
                    {
                        ret.Add(new VersionImages(PeriodImage, true));

                        for (int i = 0; i < ("" + Revision).Length; i++)
                            ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Revision)[i])]));
                    }
                    break;
                // Major and revision only, skipping minor and build: major 1 with letter revision
                // c gives 1c, and with numeric revision 4 gives 1.4.
                case VersionFormat.MajorRevision:
                    length = ("" + Major).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));

                    if (UseAlphabeticRevision)
                        ret.Add(new VersionImages(AlphabeticImages[Revision], false, true));
                    else
                    {
                        ret.Add(new VersionImages(PeriodImage, true));

                        for (int i = 0; i < ("" + Revision).Length; i++)
                            ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Revision)[i])]));
                    }
                    break;
                case VersionFormat.MajorMinorRevision:
                    length = ("" + Major).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));

                    for (int i = 0; i < ("" + Minor).Length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Minor)[i])]));

                    if (UseAlphabeticRevision)
                        ret.Add(new VersionImages(AlphabeticImages[Revision], false, true));
                    else
                    {
                        ret.Add(new VersionImages(PeriodImage, true));

                        for (int i = 0; i < ("" + Revision).Length; i++)
                            ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Revision)[i])]));
                    }
                    break;
                // No revision glyphs at all, whatever the revision type.
                case VersionFormat.MajorMinor:
                    length = ("" + Major).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));

                    length = ("" + Minor).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Minor)[i])]));
                    break;
                case VersionFormat.MajorMinorBuild:
                    length = ("" + Major).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));

                    length = ("" + Minor).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Minor)[i])]));

                    ret.Add(new VersionImages(PeriodImage, true));


                    length = ("" + Build).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Build)[i])]));
                    break;
                case VersionFormat.Major:
                    length = ("" + Major).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Major)[i])]));
                    break;
                case VersionFormat.Minor:
                    length = ("" + Minor).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Minor)[i])]));
                    break;
                case VersionFormat.Build:
                    length = ("" + Build).Length;
                    for (int i = 0; i < length; i++)
                        ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Build)[i])]));
                    break;
                // A letter revision adds one glyph; otherwise the revision digits are added with
                // no period before them.
                case VersionFormat.Revision:
                    length = ("" + Revision).Length;
                    if (UseAlphabeticRevision)
                        ret.Add(new VersionImages(AlphabeticImages[Revision], false, true));
                    else
                        for (int i = 0; i < length; i++)
                            ret.Add(new VersionImages(NumericImages[Convert.ToInt32("" + ("" + Revision)[i])]));
                    break;
            }
            // The list may be empty, in which case DrawVersion draws only the prefix and stage
            // image.
            return ret;
        }
        public override string ToString()
        {
            // VersionStage is the empty string for stage 0, which adds no stage and no space.
            return string.Format("Version: {0}{1}", string.IsNullOrEmpty(VersionStage) ? "" : VersionStage + " ", FullVersion);
        }

        /// <summary>
        /// Uses the same number Equals compares, so equal versions hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Int32Version;
        }

        /// <summary>
        /// Returns true when the given version number is lower than the version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool BelowVersion(int version)
        {
            // Compares in the encoded number space, so the argument must be encoded the same way
            // as Utility.ToVersionNum does; true means this version is newer than the argument.
            return version < Int32Version;
        }

        /// <summary>
        /// Returns true when the given version number is above the version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public bool AboveVersion(int version)
        {
            // True when the argument encodes a newer version than this one.
            return version > Int32Version;
        }

        /// <summary>
        /// Equality rests only on Int32Version, so versions whose fields differ but encode to the
        /// same number are equal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null || o is AdvanceVersion == false)
                return false;
            else return (o as AdvanceVersion).Int32Version == Int32Version;
        }

        /// <summary>
        /// object.Equals deals with the null cases itself and otherwise calls the overridden
        /// Equals.
        /// </summary>
        public static bool operator ==(AdvanceVersion l, AdvanceVersion r)
        {
            // Two nulls are equal and a null equals no version; every ordering with a null is
            // false.
            return object.Equals(l, r);
        }

        public static bool operator !=(AdvanceVersion l, AdvanceVersion r)
        {
            return !object.Equals(l, r);
        }

        /// <summary>
        /// The operands are cast to object so the null checks compare references instead of going
        /// through the overloaded != operator.
        /// </summary>
        public static bool operator >(AdvanceVersion l, AdvanceVersion r)
        {
            return (object)l != null && (object)r != null && l.Int32Version > r.Int32Version;
        }

        public static bool operator >=(AdvanceVersion l, AdvanceVersion r)
        {
            return (object)l != null && (object)r != null && l.Int32Version >= r.Int32Version;
        }

        public static bool operator <(AdvanceVersion l, AdvanceVersion r)
        {
            return (object)l != null && (object)r != null && l.Int32Version < r.Int32Version;
        }

        public static bool operator <=(AdvanceVersion l, AdvanceVersion r)
        {
            return (object)l != null && (object)r != null && l.Int32Version <= r.Int32Version;
        }
    }
}
