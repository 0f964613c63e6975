// Stand-in for the Aladdin HASP (Sentinel) .NET API and its Envelope attribute: not the real thing.
// No protection key is ever present: every Login answers HaspNotFound, and file reads and the key
// clock answer that no session is open, so every licence check keeps refusing.
using System;

namespace Aladdin.HASP
{
    public enum HaspStatus { StatusOk = 0, HaspNotFound, NotLoggedIn }

    public enum HaspFileId { ReadWrite }

    public class HaspFeature
    {
        private HaspFeature() { }

        public static HaspFeature FromFeature(int feature)
        {
            return new HaspFeature();
        }
    }

    public class Hasp
    {
        public Hasp() { }

        public Hasp(HaspFeature feature) { }

        public HaspStatus Login(string vendorCode)
        {
            return HaspStatus.HaspNotFound;
        }

        public HaspFile GetFile(HaspFileId fileId)
        {
            return new HaspFile();
        }

        /// <summary>Leaves the time unchanged.</summary>
        public HaspStatus GetRtc(ref DateTime time)
        {
            return HaspStatus.NotLoggedIn;
        }
    }

    public class HaspFile
    {
        internal HaspFile() { }

        public int FilePos { get; set; }

        /// <summary>Leaves the buffer unchanged.</summary>
        public HaspStatus Read(byte[] buffer, int offset, int count)
        {
            return HaspStatus.NotLoggedIn;
        }
    }
}

namespace Aladdin.HASP.Envelope
{
    /// <summary>Marks code for the Envelope protector; it has no effect here.</summary>
    public class EnvelopeMethodProtectionAttributes : Attribute
    {
        public bool Protect { get; set; }
        public bool Encrypt { get; set; }
        public bool CodeObfuscation { get; set; }
        public bool TreatCheckOnlyAsUnprotectable { get; set; }
    }
}
