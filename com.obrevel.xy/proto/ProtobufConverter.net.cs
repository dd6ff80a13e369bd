/*
 * Gives this part of a partial class a public constructor that takes no arguments and does
 * nothing.
 */
namespace com.obrevel.xy.proto
{
    public partial class ProtobufConverterNet
    {
        public ProtobufConverterNet()
        {
        }
    }
}
