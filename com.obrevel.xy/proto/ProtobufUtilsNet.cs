/*
 * Converts between game objects and protobuf bytes wrapped in a GameObjectTypedMessage envelope,
 * which carries a numeric type id next to the payload. Decoding reads the envelope first.
 * parseFrom then sends ids up to 100 to the built-in scalar wrappers and larger ids to two type
 * maps: ProtobufMapX gives the wire model type, and ProtobufMap gives the object type that
 * ProtobufConverterNet fills from that model. Encoding runs the other way: packInto picks the id
 * from the runtime type, fills a wire model through ProtobufConverterNet and serializes it. All
 * byte work goes through one lazily created TSModelSerializer that every call shares.
 */
using System;
using com.obrevel.xy.tsmodels;
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace com.obrevel.xy.proto
{
    public static class ProtobufUtilsNet
    {
        /// <summary>
        /// Backing field for the serializer property; it stays null until first access and is not
        /// reassigned after that.
        /// </summary>
        private static TSModelSerializer _serializer = null;

        /// <summary>
        /// Decodes an envelope from raw bytes and returns the payload as a boxed scalar, an object,
        /// or null. Any exception is logged and swallowed, and the caller gets null instead of an
        /// exception. This includes a null envelope from the deserializer, which fails on the next
        /// line, and a malformed payload thrown out of parseObject.
        /// </summary>
        public static object parseTypedMessageFrom(byte[] data)
        {
            object result = null;
            try
            {
                GameObjectTypedMessage typedMessage = DeserializeProtobuf<GameObjectTypedMessage>(data);
                // message_type_id selects the decoder, and these ids match the ones packInto
                // writes; for example a string is packed and read back as id 6.
                result = ProtobufUtilsNet.parseFrom(typedMessage.message_type_id, typedMessage.message_data);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return result;
        }

        /// <summary>
        /// Ids up to 100 are treated as scalar wrappers and anything higher is looked up in the
        /// type maps. Zero and negative ids also take the scalar branch and come back as null.
        /// </summary>
        public static object parseFrom(int message_type_id, byte[] data)
        {
            if (message_type_id <= 100)
            {
                return parsePrimitive(message_type_id, data);
            }
            return parseObject(message_type_id, data);
        }

        /// <summary>
        /// Unwraps a single-value message: id 4 with the bytes of an Int32Message yields a boxed
        /// int, and id 6 yields a string. Only ids 1 to 6 are handled, so any other id in the
        /// scalar range returns null. A failed or null deserialization is logged and also gives
        /// null.
        /// </summary>
        private static object parsePrimitive(int message_type_id, byte[] data)
        {
            object result = null;
            try
            {
                switch (message_type_id)
                {
                    case 1:
                        result = DeserializeProtobuf<BooleanMessage>(data).value;
                        break;
                    case 2:
                        result = DeserializeProtobuf<DoubleMessage>(data).value;
                        break;
                    case 3:
                        result = DeserializeProtobuf<FloatMessage>(data).value;
                        break;
                    case 4:
                        result = DeserializeProtobuf<Int32Message>(data).value;
                        break;
                    case 5:
                        result = DeserializeProtobuf<Int64Message>(data).value;
                        break;
                    case 6:
                        result = DeserializeProtobuf<StringMessage>(data).value;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return result;
        }

        /// <summary>
        /// Builds an application object for ids above 100. Both maps must know the id; otherwise
        /// null is returned and nothing is logged.
        /// </summary>
        private static object parseObject(int message_type_id, byte[] data)
        {
            Type type_net = ProtobufMap.getClass(message_type_id);
            if (type_net == null)
            {
                return null;
            }
            // The wire model type is looked up separately from the object type, so the bytes are
            // decoded into the ProtobufMapX type and then copied across.
            Type type_xfire = ProtobufMapX.getClass(message_type_id);
            if (type_xfire == null)
            {
                return null;
            }
            // This call sits outside the try block, so a malformed payload throws to the caller.
            // parseTypedMessageFrom catches that exception, but direct callers of parseFrom
            // receive it.
            object protoModel_xfire = DeserializeProtobuf(data, type_xfire);
            if (protoModel_xfire == null)
            {
                return null;
            }
            object obj_net = null;
            try
            {
                // Activator.CreateInstance needs a parameterless constructor on the mapped type.
                // If it or fillFrom throws, the exception is logged and obj_net is returned as it
                // stands: null if creation failed, otherwise the instance as far as it was filled.
                obj_net = Activator.CreateInstance(type_net);
                ProtobufConverterNet.fillFrom(message_type_id, obj_net, protoModel_xfire);
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }

            return obj_net;
        }

        /// <summary>
        /// Encodes an object into envelope bytes; it returns null whenever packInto cannot map the
        /// object's type.
        /// </summary>
        public static byte[] packIntoData(object obj)
        {
            GameObjectTypedMessage typedMessage = packInto(obj);
            if (typedMessage == null)
            {
                return null;
            }

            return GetByteFromProtoBuf(typedMessage);
        }

        /// <summary>
        /// Chooses a type id from the runtime type and serializes the value into message_data; a
        /// null obj throws on GetType. Strings are tested first because string is not a primitive
        /// type. bool, double, float, int and long map to ids 1 to 5 and string to 6, mirroring
        /// parsePrimitive. Other primitives such as byte, short or char return null, and a
        /// non-primitive type needs a ProtobufMap entry.
        /// </summary>
        public static GameObjectTypedMessage packInto(object obj)
        {
            int message_type_id = 0;
            byte[] message_data = null;
            Type type = obj.GetType();
            GameObjectTypedMessage typedMessage = new GameObjectTypedMessage();
            //string


            if (type == typeof(string))
            {
                StringMessage message = new StringMessage();
                message.value = (String)obj;
                message_type_id = 6;
                message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
            }
            //基础类型
            else if (type.IsPrimitive)
            {
                if (type == typeof(bool))
                {
                    BooleanMessage message = new BooleanMessage();
                    message.value = (bool)obj;
                    message_type_id = 1;
                    message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
                }
                else if (type == typeof(double))
                {
                    DoubleMessage message = new DoubleMessage();
                    message.value = (double)obj;
                    message_type_id = 2;
                    message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
                }
                else if (type == typeof(float))
                {
                    FloatMessage message = new FloatMessage();
                    message.value = (float)obj;
                    message_type_id = 3;
                    message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
                }
                else if (type == typeof(int))
                {
                    Int32Message message = new Int32Message();
                    message.value = (int)obj;
                    message_type_id = 4;
                    message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
                }
                else if (type == typeof(long))
                {
                    Int64Message message = new Int64Message();
                    message.value = (long)obj;
                    message_type_id = 5;
                    message_data = ProtobufUtilsNet.GetByteFromProtoBuf(message);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // A result of 0 from getType is treated as no mapping, so the object cannot be
                // packed.
                message_type_id = ProtobufMap.getType(type);
                if (message_type_id == 0)
                {
                    return null;
                }
                object protoModel_net = ProtobufConverterNet.createProtobufModel(message_type_id);
                if (protoModel_net == null)
                {
                    return null;
                }
                // fillInto copies fields from obj into the fresh wire model; this must happen
                // before the model is turned into bytes.
                ProtobufConverterNet.fillInto(message_type_id, obj, protoModel_net);
                message_data = ProtobufUtilsNet.GetByteFromProtoBuf(protoModel_net);
            }
            // The envelope created before the type checks is only filled here; each early return
            // discards it and yields null.
            typedMessage.message_type_id = message_type_id;
            typedMessage.message_data = message_data;

            return typedMessage;
        }

        /// <summary>
        /// Creates the shared TSModelSerializer on first use and returns that same instance on
        /// every later call.
        /// </summary>
        public static TSModelSerializer serializer
        {
            get
            {
                if (_serializer == null)
                {
                    _serializer = new TSModelSerializer();
                }
                return _serializer;
            }
        }

        /// <summary>
        /// 把ProtoBuff的Model类序列化成Byte[]
        /// </summary>
        /// <param name="protobufData_"></param>
        /// <returns></returns>
        public static byte[] GetByteFromProtoBuf(object protobufData_)
        {
            // Serializes into a growable MemoryStream, rewinds it and copies Length bytes into a
            // new array, so the array holds exactly the encoding. A 12-byte encoding gives a
            // 12-element array, and zero-length output gives an empty array rather than null.
            byte[] buffer = null;
            using (MemoryStream stream = new MemoryStream())
            {
                ProtobufUtilsNet.serializer.Serialize(stream, protobufData_);
                // Writing leaves Position at the end of the stream, where Read would copy nothing,
                // so it has to go back to 0.
                stream.Position = 0L;
                int length = (int)stream.Length;
                buffer = new byte[length];
                stream.Read(buffer, 0, length);
            }
            return buffer;
        }

        /// <summary>
        /// 把二进制反序列化成ProtoBuff的Model类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static T DeserializeProtobuf<T>(byte[] buffer) where T : class
        {
            // A null buffer makes the MemoryStream constructor throw. The result is cast with as,
            // so an object of another type comes back as null instead of throwing, and callers
            // that read .value must expect null.
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                T local2 = ProtobufUtilsNet.serializer.Deserialize(stream, null, typeof(T)) as T;
                return local2;
            }
        }

        /// <summary>
        /// Non-generic form for types known only at run time, as in parseObject. It returns
        /// whatever the serializer produced, without a type check.
        /// </summary>
        public static object DeserializeProtobuf(byte[] buffer, Type type)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
            {
                object local2 = ProtobufUtilsNet.serializer.Deserialize(stream, null, type);
                return local2;
            }
        }
    }

}
