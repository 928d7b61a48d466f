using System.Linq;
using Android.Runtime;
using Com.Sollaza.Svgandroid;
using Xunit;

namespace ChordIQ.Tests
{
    // Tests that play the stand-in USB MIDI keyboard or read JavaHost's log share this collection, so they run one at a time.
    [CollectionDefinition("Android host")]
    public class AndroidHostCollection
    {
    }

    [Collection("Android host")]
    public class BindingTests
    {
        [Fact]
        public void SvgParserCallReachesTheJavaStandIn()
        {
            // The asserted signature is the JNI form of a method that takes a java.lang.String and
            // returns android.graphics.Path.
            var path = SVGParser.ParsePath("M 0 0 L 10 20 Z");

            var call = JavaHost.Calls.Last(c => c.Method == "parsePath");
            Assert.Equal("com/sollaza/svgandroid/SVGParser", call.ClassName);
            Assert.Equal("(Ljava/lang/String;)Landroid/graphics/Path;", call.Signature);
            Assert.Equal(new object[] { "M 0 0 L 10 20 Z" }, call.Arguments);
            Assert.NotNull(path);
        }
    }
}
