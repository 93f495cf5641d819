/*
 * Parses and writes a one-line file header made of a prefix, a current format version and optional
 * back-compatibility and future-feature versions, and answers compatibility questions from those
 * versions. The constructors that take version numbers build the three FileFormat values directly
 * and set Valid to true. The header constructor stores the prefix first and then lets Prepare
 * split the rest and decide validity. ToString writes the same space-separated layout that Prepare
 * expects. UsesFutureFeatures and CanBeLoadedBy compare the stored versions with the FileFormat
 * ordering methods.
 */
using System;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// Combines a File Format with prefix text and back-compatibility details.
    /// The file header begins with the prefix, then the format, then back-compatibility
    /// version, and then a future version - all seperated by spaces.
    /// Example:- @DocFormat 2.16 backto 2.15 usesfuturefeaturesfrom 2.16
    /// </summary>
    /// <remarks>
    /// The BackTo version and UsesFeaturesIntroducedIn added in File Format 2.16
    /// (Nov 11 2008). Files saved in a format earlier than 2.16 will always omit
    /// these details, and can be assumed to be backwards-compatible, and to have
    /// no future features.
    /// This file format details effectively deprecates the ".format"/"File Format \t2.15"
    /// file format specification in XMLMapTextWriter.Constants.cs.
    /// </remarks>
    public class FileFormatDetails
    {
        public const string USES_FEATURES_FROM = "uses_features_from";
        public const string CAN_BE_LOADED_BY = "can_be_loaded_by";

        /// <summary>
        /// True for objects built from version numbers, or from a header that Prepare accepted; a
        /// wrong prefix or an unrecognised layout leaves it false.
        /// </summary>
        public readonly bool Valid;

        private FileFormat format;
        private FileFormat backTo;
        private FileFormat usesFeaturesFrom;
        private string prefix;

        /// <summary>
        /// The uses-features version is taken from backTo, not from current; e.g. current 2.16 and
        /// backTo 2.15 give uses-features 2.15.
        /// </summary>
        public FileFormatDetails(FileFormat current, FileFormat backTo, string prefix)
            : this(current.Major, current.Minor, backTo.Major, backTo.Minor, backTo.Major, backTo.Minor, prefix)
        { }

        /// <summary>
        /// All three versions become major.minor, so the object carries no back-compatibility
        /// range.
        /// </summary>
        public FileFormatDetails(int major, int minor, string prefix)
            : this(major, minor, major, minor, major, minor, prefix)
        { }


        /// <summary>
        /// Each version pair must pass FileFormat.Valid; Valid is then set to true without
        /// comparing the three versions with one another.
        /// </summary>
        public FileFormatDetails( int major, int minor, int backToMajor, int backToMinor,
                                  int usesFeaturesMajor, int usesFeaturesMinor, string prefix)
        {
            DBC.Require (FileFormat.Valid(major, minor));
            DBC.Require (FileFormat.Valid(backToMajor, backToMinor));
            DBC.Require (FileFormat.Valid(usesFeaturesMajor, usesFeaturesMinor));

            format = new FileFormat(major, minor);
            backTo = new FileFormat(backToMajor, backToMinor);
            usesFeaturesFrom = new FileFormat(usesFeaturesMajor, usesFeaturesMinor);
            Prefix = prefix;
            Valid = true;
        } // FileFormatDetails


        /// <summary>
        /// Prefix has to be assigned before Prepare runs, because Prepare tests for it and strips
        /// it; if the header is rejected, the version fields may be left unset or only partly set.
        /// </summary>
        public FileFormatDetails(string header, string prefix)
        {
            Prefix = prefix;
            Valid = Prepare(header);
        } // FileFormatDetails


        public string Prefix {
            get { return prefix; }
            set { prefix = value; }
        }


        public FileFormat Format {
            get { return format; }
            set { format = value; }
        }


        public FileFormat BackTo {
            get { return backTo; }
            set { backTo = value; }
        }


        public FileFormat UsesFeaturesFrom {
            get { return usesFeaturesFrom; }
            set {
                // Format must already be set, because the last check calls it; the new value must
                // be valid and must satisfy Format.IsLaterThan.
                DBC.Require(value != null);
                DBC.Require(value.IsValid);
                DBC.Require(Format.IsLaterThan(value));

                usesFeaturesFrom = value;
            }

        }


        /// <summary>
        /// Returns true only when the prefix matches, the remainder is one of two recognised
        /// layouts, and the versions are ordered Format, then UsesFeaturesFrom, then BackTo under
        /// IsLaterThan.
        /// </summary>
        private bool Prepare(string header)
        {
            bool valid = false;
            bool prepared = false;
            if (HasCorrectPrefix(header))
            {
                // Replace removes every occurrence of the prefix, not just the leading one; e.g.
                // with prefix "@DocFormat " the header "@DocFormat 2.16 backto 2.15
                // usesfuturefeaturesfrom 2.16" becomes "2.16 backto 2.15 usesfuturefeaturesfrom
                // 2.16".
                header = header.Replace(Prefix, string.Empty);
                // Empty entries are dropped, so repeated spaces, or a prefix without a trailing
                // space, give the same parts; the example above yields five parts.
                var parts = header.Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // A lone version is read as a header without back-compatibility details, and both
                // other versions are copied from it.
                if (parts.Length == 1)
                {
                    format = new FileFormat(parts[0]);
                    // An unparsable lone version leaves prepared false, so Valid stays false.
                    if (format.IsValid)
                    {
                        backTo = new FileFormat(format);
                        usesFeaturesFrom = new FileFormat(format);
                        prepared = true;
                    }
                } 
                else if (parts.Length == 5 && parts[1] == "backto" && parts[3] == "usesfuturefeaturesfrom")
                {
                    // The keywords must sit at positions 1 and 3; any other word order, or a
                    // different number of parts, matches neither branch.
                    format = new FileFormat(parts[0]);
                    backTo = new FileFormat(parts[2]);
                    usesFeaturesFrom = new FileFormat(parts[4]);
                    prepared = true;
                }
                                    
                // When neither layout matched, prepared is still false and the result stays false
                // without any ordering check.
                if (prepared)
                    valid = Format.IsValid && Format.IsLaterThan(UsesFeaturesFrom) && UsesFeaturesFrom.IsLaterThan(BackTo);
            }
            return valid;
        } // Prepare


        private bool HasCorrectPrefix(string header)
        {
            // The prefix must open the header; a header that only contains it further along is
            // rejected before any stripping.
            return header.StartsWith(Prefix);
        } // HasCorrectPrefix


        private bool IsWellFormed(string header)
        {
            return (GetParts(header).Count == 2);
        } // IsWellFormed

        private System.Collections.Generic.List<string> GetParts(string header)
        {
            return new System.Collections.Generic.List<string>(header.Trim().Split( new string[] {"backto"}, StringSplitOptions.RemoveEmptyEntries));
        } // GetParts


        private static string ComputePrefix(string header)
        {
            string prefix = string.Empty;
            if (header.Contains("usesfuturefeaturesfrom"))
            {
                string word = "usesfuturefeaturesfrom";
                string[] words = header.Split( new string[] {word}, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 2)
                {
                    int loc = header.IndexOf(word);
                    prefix = header.Substring(loc, word.Length + words[1].Length);
                }
            }
            return prefix;
        } // ComputePrefix


        public override string ToString()
        {
            // Prefix and format are joined with no separator, so the prefix must carry its own
            // trailing space to produce the documented example.
            string header = Prefix + Format.ToString();
            // When BackTo equals Format, only prefix and format are written; otherwise the output
            // has the five-part form, e.g. "2.16 backto 2.15 usesfuturefeaturesfrom 2.16" after
            // the prefix.
            if (!Format.IsEqual(BackTo))
            {
                header += " backto " + BackTo.ToString();
                header += " usesfuturefeaturesfrom " + UsesFeaturesFrom.ToString();
            }
            return header;
        } // ToString

        public bool UsesFutureFeatures()
        {
            // Needs a strict gap between BackTo and UsesFeaturesFrom; e.g. 2.16 backto 2.15
            // usesfuturefeaturesfrom 2.15 gives false because those two are equal.
            return UsesFeaturesFrom.IsStrictlyLaterThan(BackTo) && Format.IsLaterThan(UsesFeaturesFrom);
        } // UsesFutureFeatures


        public bool CanBeLoadedBy(FileFormat current)
        {
            // Only BackTo is consulted, so a reader older than Format can still pass once it
            // reaches the back-compatibility version.
            return current.IsLaterThan(BackTo);
        } // CanBeLoadedBy
    } // FileFormatDetails
} // Ixrorio.App
