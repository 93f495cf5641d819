using System;
using System.Globalization;

namespace Ixrorio.App
{
    /// <summary>
    /// A file format version "major.minor" (minor written with two digits, e.g. 100.02).
    /// A text that is not such a version gives a format that is not valid.
    /// </summary>
    public class FileFormat
    {
        public readonly int Major;
        public readonly int Minor;

        public FileFormat(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        public FileFormat(FileFormat other)
            : this(other.Major, other.Minor)
        {
        }

        public FileFormat(string text)
        {
            Major = Minor = -1;
            string[] parts = (text ?? string.Empty).Trim().Split('.');
            int major, minor;
            if (parts.Length == 2
                && int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out major)
                && int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minor))
            {
                Major = major;
                Minor = minor;
            }
        }

        public static bool Valid(int major, int minor)
        {
            return major >= 0 && minor >= 0;
        }

        public bool IsValid
        {
            get { return Valid(Major, Minor); }
        }

        /// <summary>True when this format is the same as other or newer.</summary>
        public bool IsLaterThan(FileFormat other)
        {
            return Major > other.Major || (Major == other.Major && Minor >= other.Minor);
        }

        public bool IsStrictlyLaterThan(FileFormat other)
        {
            return IsLaterThan(other) && !IsEqual(other);
        }

        public bool IsEqual(FileFormat other)
        {
            return Major == other.Major && Minor == other.Minor;
        }

        public override string ToString()
        {
            return Major.ToString(CultureInfo.InvariantCulture) + "." + Minor.ToString("00", CultureInfo.InvariantCulture);
        }
    }
}
