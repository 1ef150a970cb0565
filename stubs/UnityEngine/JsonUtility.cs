// Stand-in for Unity's engine: UnityEngine.JsonUtility, handing on to System.Text.Json with Unity's
// rules: public fields and [SerializeField] private fields, no properties; byte arrays as numbers.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions s_plain = Options(false), s_pretty = Options(true);

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) =>
            obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_pretty : s_plain);
        public static T FromJson<T>(string json) => FromJson(json, typeof(T)) is T t ? t : default;
        /// <summary>
        /// Malformed text throws System.Text.Json's JsonException here, whereas Unity's JsonUtility
        /// throws ArgumentException.
        /// </summary>
        public static object FromJson(string json, Type type) =>
            string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, s_plain);

        static JsonSerializerOptions Options(bool pretty)
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            resolver.Modifiers.Add(FieldsOnly);
            var o = new JsonSerializerOptions { IncludeFields = true, WriteIndented = pretty, IndentSize = 4, TypeInfoResolver = resolver };
            o.Converters.Add(new ByteArrayAsNumbers());
            return o;
        }

        static void FieldsOnly(JsonTypeInfo ti)
        {
            // Only object types are cut down to their fields, so a Dictionary, or a nested class
            // without [Serializable], is still written and read here, while Unity's JsonUtility
            // leaves both out.
            if (ti.Kind != JsonTypeInfoKind.Object) return;
            for (int i = ti.Properties.Count - 1; i >= 0; i--)
                if (!(ti.Properties[i].AttributeProvider is FieldInfo f) || f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) ti.Properties.RemoveAt(i);
            for (Type t = ti.Type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || !f.IsDefined(typeof(SerializeField), true)) continue;
                    var p = ti.CreateJsonPropertyInfo(f.FieldType, f.Name);
                    p.Get = o => f.GetValue(o);
                    p.Set = (o, v) => f.SetValue(o, v);
                    ti.Properties.Add(p);
                }
        }

        sealed class ByteArrayAsNumbers : JsonConverter<byte[]>
        {
            public override byte[] Read(ref Utf8JsonReader r, Type t, JsonSerializerOptions o)
            {
                if (r.TokenType == JsonTokenType.String) return r.GetBytesFromBase64();
                var l = new System.Collections.Generic.List<byte>();
                while (r.Read() && r.TokenType != JsonTokenType.EndArray) l.Add(r.GetByte());
                return l.ToArray();
            }
            public override void Write(Utf8JsonWriter w, byte[] v, JsonSerializerOptions o)
            {
                w.WriteStartArray();
                foreach (var b in v) w.WriteNumberValue(b);
                w.WriteEndArray();
            }
        }
    }
}
