// Stand-in for the attribute of the vendor's licence-protection tool (Aladdin.HASP.Envelope), which
// is not served. The tool protects the marked methods after the build; this is only the attribute
// that marks them, with its settings. It holds no key and checks nothing.
using System;

namespace Aladdin.HASP.Envelope
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class EnvelopeMethodProtectionAttributes : Attribute
    {
        public bool Protect { get; set; }

        public int FeatureId { get; set; }

        public bool Encrypt { get; set; }

        public bool CodeObfuscation { get; set; }
    }
}
