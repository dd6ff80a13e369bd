using System;
using System.IO;
using ProtoBuf.Meta;

namespace com.obrevel.xy.tsmodels
{
    /// <summary>
    /// The serializer of the wire model classes (the [ProtoContract] classes of
    /// com.obrevel.xy.proto): writes and reads protobuf through protobuf-net's type model.
    /// </summary>
    public class TSModelSerializer
    {
        private readonly TypeModel _model = RuntimeTypeModel.Default;

        public void Serialize(Stream dest, object value)
        {
            _model.Serialize(dest, value);
        }

        /// <summary>
        /// Reads a message of the given type from the stream; value, when not null, is filled in
        /// place of a new instance.
        /// </summary>
        public object Deserialize(Stream source, object value, Type type)
        {
            return _model.Deserialize(source, value, type);
        }
    }
}
